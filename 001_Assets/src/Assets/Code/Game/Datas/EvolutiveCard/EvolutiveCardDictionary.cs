using System.Collections;
using System.Collections.Generic;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Datas.EvolutiveCard
{
	/// <summary>
	/// Indexes the evolutive cards of a bundle by id and by the trading cards of their levels.
	/// Level 1's trading card is the base card; the higher levels' cards are obtained only by
	/// levelling up.
	/// </summary>
	public class EvolutiveCardDictionary : IEnumerable<EvolutiveCardAsset>
	{
		private readonly Dictionary<EvolutiveCardId, EvolutiveCardAsset> m_cards = new Dictionary<EvolutiveCardId, EvolutiveCardAsset>();
		private readonly Dictionary<TradingCardId, EvolutiveCardAsset> m_cardsByTradingCard = new Dictionary<TradingCardId, EvolutiveCardAsset>();
		private readonly Dictionary<TradingCardId, EvolutiveCardId> m_levelUpOnlyTradingCards = new Dictionary<TradingCardId, EvolutiveCardId>();
		private readonly HashSet<TradingCardId> m_baseTradingCards = new HashSet<TradingCardId>();

		public IDictionary<TradingCardId, EvolutiveCardId> LevelUpOnlyTradingCards
		{
			get { return m_levelUpOnlyTradingCards; }
		}

		public HashSet<TradingCardId> BaseTradingCards
		{
			get { return m_baseTradingCards; }
		}

		/// <summary>
		/// Returns false when the bundle is not loaded, a card has no data, or an id repeats.
		/// </summary>
		public bool Initialize(string bundleName)
		{
			EvolutiveCardAsset[] assets = AssetBundleManager.LoadAllAssetsImmediate<EvolutiveCardAsset>(bundleName);
			if (assets == null)
			{
				return false;
			}

			for (int i = 0; i < assets.Length; ++i)
			{
				EvolutiveCardAsset asset = assets[i];
				asset.LoadData();
				if (asset.Data == null || m_cards.ContainsKey(asset.Id))
				{
					UnityEngine.Debug.LogError("[Initialization] Failed to load evolutive card '" + asset.name + "'.");
					return false;
				}

				m_cards.Add(asset.Id, asset);
				foreach (EvolutiveCardLevelData level in asset.Data.Levels)
				{
					TradingCardId tradingCardId = level.RelatedTradingCardId;
					m_cardsByTradingCard[tradingCardId] = asset;
					if (level.Level <= 1)
					{
						m_baseTradingCards.Add(tradingCardId);
					}
					else
					{
						m_levelUpOnlyTradingCards[tradingCardId] = asset.Id;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Null for an unknown id.
		/// </summary>
		public EvolutiveCardAsset GetCard(EvolutiveCardId id)
		{
			EvolutiveCardAsset asset;
			return m_cards.TryGetValue(id, out asset) ? asset : null;
		}

		/// <summary>
		/// The evolutive card one of whose levels is this trading card, else null.
		/// </summary>
		public EvolutiveCardAsset GetCardByTradingCard(TradingCardId id)
		{
			EvolutiveCardAsset asset;
			return m_cardsByTradingCard.TryGetValue(id, out asset) ? asset : null;
		}

		public IEnumerator<EvolutiveCardAsset> GetEnumerator()
		{
			return m_cards.Values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
