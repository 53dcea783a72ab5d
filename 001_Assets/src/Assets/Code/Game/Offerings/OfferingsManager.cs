using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Code.Game.Datas.Configurations;
using Assets.Code.Game.Datas.EvolutiveCard;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Offerings
{
	/// <summary>
	/// The offerings of the game data with the player's state of each, and the sheets that group
	/// them. An offering comes from an evolutive card level that lists it, or from a quest that
	/// rewards it.
	/// </summary>
	public class OfferingsManager
	{
		private readonly Dictionary<OfferingId, Offering> m_offerings = new Dictionary<OfferingId, Offering>();
		private readonly Dictionary<OfferingSheetId, OfferingsSheet> m_sheets = new Dictionary<OfferingSheetId, OfferingsSheet>();
		private readonly Dictionary<TradingCardId, OfferingSheetId> m_unlockedCardsPerSheet = new Dictionary<TradingCardId, OfferingSheetId>();

		/// <summary>
		/// Raised when the server's owned lists have been applied.
		/// </summary>
		public event Action OnOfferingsLoaded;

		public event Action<OfferingId, OfferingStatus> OnOfferingStateChanged;

		/// <summary>
		/// The cards a sheet's completion reward gives, with that sheet.
		/// </summary>
		public IDictionary<TradingCardId, OfferingSheetId> UnlockedCardsPerSheet
		{
			get { return m_unlockedCardsPerSheet; }
		}

		/// <summary>
		/// Returns false, after logging, when an offering or sheet has no data, an offering has no
		/// origin, or a sheet names an unknown offering.
		/// </summary>
		public bool Initialize(OfferingAsset[] offerings, OfferingsSheetAsset[] sheets, EvolutiveCardDictionary evolutiveCards, QuestDictionnary quests)
		{
			m_offerings.Clear();
			m_sheets.Clear();
			m_unlockedCardsPerSheet.Clear();

			Dictionary<OfferingId, OfferingOrigin> origins = new Dictionary<OfferingId, OfferingOrigin>();
			foreach (EvolutiveCardAsset card in evolutiveCards)
			{
				for (int level = 0; level < card.Data.Levels.Count; ++level)
				{
					foreach (OfferingId id in card.Data.Levels[level].Offerings)
					{
						origins[id] = new OfferingOriginEvolutiveCard(card, level);
					}
				}
			}
			foreach (Quest quest in quests)
			{
				foreach (OfferingRewardItemData reward in quest.Data.Rewards.OfType<OfferingRewardItemData>())
				{
					origins[reward.OfferingId] = new OfferingOriginQuest(quest);
				}
			}

			foreach (OfferingAsset asset in offerings)
			{
				OfferingOrigin origin;
				if (asset.Data == null || !origins.TryGetValue(asset.Id, out origin))
				{
					UnityEngine.Debug.LogErrorFormat("[OfferingsManager] Offering '{0}' has no data or no origin.", asset.name);
					return false;
				}
				m_offerings[asset.Id] = new Offering(asset, origin) { Status = OfferingStatus.Initial };
			}

			// Within a type, offerings are numbered from 1 in id order.
			foreach (IGrouping<OfferingType, Offering> group in m_offerings.Values.GroupBy(o => o.Type))
			{
				int index = 1;
				foreach (Offering offering in group.OrderBy(o => o.Asset.Id.Value))
				{
					offering.SetIndex(index++);
				}
			}

			foreach (OfferingsSheetAsset asset in sheets)
			{
				if (asset.Data == null || asset.Data.Offerings.Any(id => !m_offerings.ContainsKey(id)))
				{
					UnityEngine.Debug.LogErrorFormat("[OfferingsManager] Offering sheet '{0}' has no data or an unknown offering.", asset.name);
					return false;
				}
				OfferingsSheet sheet = new OfferingsSheet(asset, id => m_offerings[id]);
				m_sheets[sheet.Id] = sheet;

				CardListRewardItemData cardReward = sheet.CompletionReward as CardListRewardItemData;
				if (cardReward != null)
				{
					foreach (TradingCardId cardId in cardReward.TradingCardIds)
					{
						m_unlockedCardsPerSheet[cardId] = sheet.Id;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Null for an unknown id.
		/// </summary>
		public Offering Get(OfferingId id)
		{
			Offering offering;
			return m_offerings.TryGetValue(id, out offering) ? offering : null;
		}

		/// <summary>
		/// The offerings of a type in their number order.
		/// </summary>
		public IEnumerable<Offering> GetAllSorted(OfferingType type)
		{
			return m_offerings.Values.Where(o => o.Type == type).OrderBy(o => o.Asset.Id.Value).ToList();
		}

		/// <summary>
		/// Null, after logging, for an unknown sheet.
		/// </summary>
		public AbstractRewardItemData GetRewardForSheet(OfferingSheetId sheetId)
		{
			OfferingsSheet sheet;
			if (!m_sheets.TryGetValue(sheetId, out sheet))
			{
				UnityEngine.Debug.LogError("[OfferingsManager] Unknown offering sheet " + sheetId + ".");
				return null;
			}
			return sheet.CompletionReward;
		}

		public int NewlyOwnedCount()
		{
			return m_offerings.Values.Count(o => o.Status == OfferingStatus.NewlyOwned);
		}

		/// <summary>
		/// Unknown ids are logged and skipped.
		/// </summary>
		public void SetState(OfferingId id, OfferingStatus status)
		{
			Offering offering = Get(id);
			if (offering == null)
			{
				UnityEngine.Debug.LogWarning("[OfferingsManager] Unknown offering " + id + ".");
				return;
			}

			offering.Status = status;
			if (OnOfferingStateChanged != null)
			{
				OnOfferingStateChanged(id, status);
			}
		}

		/// <summary>
		/// The server's full owned lists: revealed offerings become unlocked, unrevealed ones newly
		/// owned, the others locked.
		/// </summary>
		public void SetOfferingsOwned(IEnumerable<OfferingId> revealed, IEnumerable<OfferingId> unrevealed)
		{
			foreach (Offering offering in m_offerings.Values)
			{
				offering.Status = OfferingStatus.Locked;
			}
			SetStatus(revealed, OfferingStatus.Unlocked);
			SetStatus(unrevealed, OfferingStatus.NewlyOwned);

			if (OnOfferingsLoaded != null)
			{
				OnOfferingsLoaded();
			}
		}

		private void SetStatus(IEnumerable<OfferingId> ids, OfferingStatus status)
		{
			foreach (OfferingId id in ids)
			{
				Offering offering = Get(id);
				if (offering != null)
				{
					offering.Status = status;
				}
			}
		}

		public void SetSheetState(OfferingSheetState state, IEnumerable<OfferingSheetId> sheetIds)
		{
			foreach (OfferingSheetId id in sheetIds)
			{
				OfferingsSheet sheet;
				if (m_sheets.TryGetValue(id, out sheet))
				{
					sheet.Status = state;
				}
			}
		}

		/// <summary>
		/// The sheets of a type in their display order.
		/// </summary>
		public IEnumerable<OfferingsSheet> GetSheetsSorted(OfferingType type)
		{
			return m_sheets.Values.Where(s => s.OfferingType == type).OrderBy(s => s.displayOrder).ToList();
		}

		/// <summary>
		/// Back to the state of a new player: every offering locked, every sheet in progress.
		/// </summary>
		public void Reset()
		{
			foreach (Offering offering in m_offerings.Values)
			{
				offering.Status = OfferingStatus.Initial;
			}
			foreach (OfferingsSheet sheet in m_sheets.Values)
			{
				sheet.Status = OfferingSheetState.InProgress;
			}
		}
	}
}
