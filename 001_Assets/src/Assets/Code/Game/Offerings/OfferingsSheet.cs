/*
 * Groups offerings under one sheet asset. The constructor turns each offering id listed in the
 * asset data into an Offering through the supplied provider, in listed order. Reward, type,
 * display order and id are read from the asset on each access, while Status is set from outside.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Game.Datas.Configurations;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Offerings
{
	public class OfferingsSheet
	{
		private readonly OfferingsSheetAsset m_asset;
		private readonly List<Offering> m_offerings;
		public OfferingSheetState Status { get; set; }
		
		public AbstractRewardItemData CompletionReward => m_asset.Data.CompletionReward;
		public OfferingType OfferingType => m_asset.OfferingType;
		public int displayOrder => m_asset.displayOrder;
		
		/// <summary>
		/// Returns the internal list itself, so callers that change it change the sheet.
		/// </summary>
		public List<Offering> Offerings => m_offerings;
		public OfferingSheetId Id => m_asset.Id;

		public OfferingsSheet(OfferingsSheetAsset asset, Func<OfferingId, Offering> provider)
		{
			m_asset = asset;
			m_offerings = asset.Data.Offerings.Select(provider).ToList();
		}
	}
}
