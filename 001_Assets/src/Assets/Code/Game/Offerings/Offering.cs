/*
 * Wraps an offering asset with its origin, its type read from the asset data, a settable status
 * and a display index that is -1 until SetIndex is called.
 */
using System;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Offerings
{
	public class Offering
	{
		public readonly OfferingAsset Asset;
		public readonly OfferingType Type;
		public readonly OfferingOrigin Origin;
		
		private int m_index = -1;

		public Offering(OfferingAsset asset, OfferingOrigin origin)
		{
			Asset = asset;
			Type = asset.GetOfferingType();
			Origin = origin;
		}

		public OfferingStatus Status { get; set; }

		public string DisplayedIdentifierText()
		{
			if (Type == OfferingType.Eliacube)
			{
				return string.Format(i18n.DisplayedText(Type) + (m_index == 1 ? " 0" : " 00"));
			}

			// The label is the type's localised text plus the index padded to two digits, so index
			// 3 ends in 03. The Eliacube type instead appends 0 for index 1 and 00 for any other
			// index.
			return $"{i18n.DisplayedText(Type)} {m_index:00}";
		}

		public void SetIndex(int i)
		{
			m_index = i;
		} 
	}
}
