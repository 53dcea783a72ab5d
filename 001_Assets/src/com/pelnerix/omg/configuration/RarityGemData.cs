using System;
using com.pelnerix.omg.data;
using UnityEngine;

namespace com.pelnerix.omg.configuration
{
	/// <summary>
	/// The gem shown for a card rarity: its picture and colour. The picture is read from the
	/// prefab factories bundle, which stays loaded.
	/// </summary>
	[Serializable]
	public class RarityGemData
	{
		[SerializeField]
		private CardRarity m_rarity;

		[SerializeField]
		private SpritePath m_sprite;

		[SerializeField]
		private Color m_color = Color.white;

		public CardRarity Rarity
		{
			get { return m_rarity; }
		}

		public Sprite Sprite
		{
			get { return m_sprite == null ? null : m_sprite.LoadImmediate("factories/prefab_factories"); }
		}

		public Color Color
		{
			get { return m_color; }
		}
	}
}
