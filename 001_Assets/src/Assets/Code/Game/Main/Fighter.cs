/*
 * Holds one fight participant's client-side state. This covers identity and profile stats, action
 * points and reserve, and hand, deck and graveyard counts, plus the properties, damage boosts and
 * card cost modifiers that effects add and remove by id. IsCardPlayable chains the checks: the
 * card id must be in the hand list, there must be enough action points after cost modifiers, the
 * secondary costs must be payable, and no spell restriction may apply. Card-count checks read the
 * counters of OmgMain.FightInfo's Allied and Opponent fighters rather than this instance's own.
 * The UI methods push current values into OmgMain.FrontGameUI, and the nested Customisation class
 * turns cosmetic slots into pedestal, trophy, dialog and emote choices.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.OmgPublicProtocol;
using Assets.Code.Core;
using Assets.Code.Game.Datas.Customisation;
using Assets.Code.Game.Events.EventsApplication;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.Main
{
	public class Fighter : WithProperty
	{
		protected readonly List<CardInstance> m_handCards = new List<CardInstance>();

		/// <summary>
		/// Graveyard card instances in insertion order; RemoveCardFromGraveyard drops the first
		/// entry whose id matches.
		/// </summary>
		protected readonly List<CardInstance> m_graveyardCards = new List<CardInstance>();

		[NonSerialized]
		public int spawnAreaSize = 1;

		protected readonly string m_nickname;
		protected readonly God m_god;
		protected readonly int m_index;
		protected readonly Stats m_stats;
		protected readonly Customisation m_customisation;
		/// <summary>
		/// First trading card asset whose god matches m_god, found in the constructor; null when no
		/// card matches.
		/// </summary>
		protected readonly TradingCardAsset m_fakeCardAsset;
		protected readonly DeckInstance m_deck;

		/// <summary>
		/// Current action points, compared against modified card costs in HasAtLeastActionPoint and
		/// shown by UpdateActionPointsUI.
		/// </summary>
		public int actionPoints;
		/// <summary>
		/// Action point reserve, checked by the AllAPReserveConsumption and ApReserveCost secondary
		/// costs.
		/// </summary>
		public int actionPointReserve;

		/// <summary>
		/// Counters read by CheckCardCostAvailability. handCardCount moves together with
		/// m_handCardInstanceIds, deckCardCount starts at the deck size, and graveyardCardCount is
		/// not changed by this class.
		/// </summary>
		public int handCardCount;
		public int deckCardCount;
		public int graveyardCardCount;

		/// <summary>
		/// The same property may be added more than once; HasProperty needs one copy and
		/// UnsetProperty clears every copy.
		/// </summary>
		private readonly List<SummonProperty> m_properties = new List<SummonProperty>();

		/// <summary>
		/// Applied in insertion order by GetActionPointCostFor; several entries can share an id,
		/// and RemoveCardCostModifier removes them all.
		/// </summary>
		private readonly List<CardCostModifier> m_cardCostModifiers = new List<CardCostModifier>();

		/// <summary>
		/// Keyed by effect id, so each id holds at most one boost and AddDamageBoost with an
		/// existing id replaces the old one.
		/// </summary>
		private readonly Dictionary<int, PlayerDamageBoost> m_damageBoosts = new Dictionary<int, PlayerDamageBoost>();

		/// <summary>
		/// Ids of the cards currently in hand, which is what IsCardStillInHand checks.
		/// </summary>
		private readonly List<int> m_handCardInstanceIds = new List<int>();

		public Fighter(string nickname, God god, Stats stats, int index, Customisation customization, DeckInstance deck)
		{
			m_nickname = nickname;
			m_god = god;
			m_stats = stats;
			m_index = index;
			m_deck = deck;
			m_customisation = customization;
			// Walks the global card list, loading each card's data before reading its god, and
			// stops at the first match, so LoadData runs only on cards up to and including that
			// match.
			m_fakeCardAsset = GameSingleton.Instance.AllTradingCards.FirstOrDefault(c =>
			{
				c.LoadData();
				return c.CardData.GodType == god;
			});
			deckCardCount = deck.Count();
		}

		public string Nickname { get { return m_nickname; } }
		public God God { get { return m_god; } }
		public int Index { get { return m_index; } }
		public int Level { get { return m_stats.level; } }
		public long Ranking { get { return m_stats.ranking; } }
		public int VictoryCount { get { return m_stats.victoryCount; } }
		public int DefeatCount { get { return m_stats.defeatCount; } }
		public Customisation Customisations { get { return m_customisation; } }
		public DeckInstance Deck { get { return m_deck; } }

		public List<CardInstance> GraveyardCards { get { return m_graveyardCards; } }

		public void UpdateActionPointsUI()
		{
			// The side decides which counter shows the value; only the allied hand refreshes, so
			// its card cost displays follow the new actionPoints.
			FightSide side = OmgMain.FightInfo.GetSide(m_index);
			OmgMain.FrontGameUI.SetActionPoint(side, actionPoints);
			if (side == FightSide.Allied)
			{
				OmgMain.FrontGameUI.PlayerHandView.RefreshCardsActionPoints();
			}
		}

		public void UpdateActionPointReserveUI(bool withFx)
		{
			// A reserve change can alter which reserve-based secondary costs are payable, so the
			// allied hand refreshes its secondary cost display before the reserve counter updates.
			if (m_index == OmgMain.FightInfo.Allied.Index)
			{
				OmgMain.FrontGameUI.PlayerHandView.RefreshCardsSecondaryCosts();
				OmgMain.FrontGameUI.SetPaReserve(FightSide.Allied, actionPointReserve, withFx);
			}
			else
			{
				OmgMain.FrontGameUI.SetPaReserve(FightSide.Opponent, actionPointReserve, withFx);
			}
		}

		public void SetProperty(SummonProperty property)
		{
			m_properties.Add(property);
		}

		public bool HasProperty(SummonProperty property)
		{
			return m_properties.Contains(property);
		}

		public void UnsetProperty(SummonProperty property)
		{
			m_properties.RemoveAll(p => p == property);
		}

		public void AddDamageBoost(int id, int value, CardsFilter filter)
		{
			var boost = new PlayerDamageBoost(id, value, filter);

			if (m_damageBoosts.ContainsKey(id))
			{
				m_damageBoosts[id] = boost;
			}
			else
			{
				m_damageBoosts.Add(id, boost);
			}
		}

		public void RemoveDamageBoost(int id)
		{
			m_damageBoosts.Remove(id);
		}

		public void AddCardCostModifier(int id, int value, CardsFilter filter, bool setInsteadUfUpdate, bool immutableSet)
		{
			// CardCostModifier.Create receives the set-versus-update and immutability flags; an
			// existing entry with the same id is kept alongside the new one.
			m_cardCostModifiers.Add(CardCostModifier.Create(id, value, filter, setInsteadUfUpdate, immutableSet));
		}

		public void RemoveCardCostModifier(int id)
		{
			m_cardCostModifiers.RemoveAll(modifier => modifier.Id == id);
		}

		/** Return the sum of all damages boost. With negative values. */
		public int GetDamageBoostFor(CardInstance card)
		{
			// Example: accepting boosts of +3 and -1 give 2, boosts whose filter rejects the card
			// add nothing, and with no boosts the result is 0.
			int boost = 0;
			foreach (var damageBoost in m_damageBoosts.Values)
			{
				if (damageBoost.AcceptsCard(card))
				{
					boost += damageBoost.Value;
				}
			}
			return boost;
		}

		public int GetActionPointCostFor(CardInstance card)
		{
			// Starts from the card's base CostAP; accepting modifiers run in insertion order, each
			// on the previous result, so modifiers A then B give B(A(CostAP)).
			var startingCost = card.TradingCard.CardData.CostAP;
			var cost = startingCost;

			foreach (var modifier in m_cardCostModifiers)
			{
				if (!modifier.AcceptsCard(card))
				{
					continue;
				}
				// An accepting immutable set modifier ends the loop at once and is applied to the
				// base cost, discarding earlier changes and skipping later modifiers.
				if (CardCostModifierIsImmutable(modifier))
				{
					return modifier.ApplyModification(startingCost);
				}
				cost = modifier.ApplyModification(cost);
			}

			return cost;
		}

		private bool CardCostModifierIsImmutable(CardCostModifier modifier)
		{
			// Only CardCostSetModifier instances can be immutable; every other modifier type
			// counts as mutable.
			var setModifier = modifier as CardCostSetModifier;
			return setModifier != null && setModifier.Immutable;
		}

		public bool IsCardPlayable(CardInstance cardInstance)
		{
			// The checks run in this order and stop at the first failure: in hand, enough action
			// points, secondary costs payable, no casting restriction.
			return IsCardStillInHand(cardInstance) && HasEnoughActionPointFor(cardInstance) && CanPaySecondaryCostfor(cardInstance) && !HasRestrictionsFor(cardInstance);
		}

		public bool IsCardStillInHand(CardInstance cardInstance)
		{
			return m_handCardInstanceIds.Contains(cardInstance.Id.Value);
		}

		public bool HasEnoughActionPointFor(CardInstance cardInstance)
		{
			return HasAtLeastActionPoint(GetActionPointCostFor(cardInstance));
		}

		public bool HasAtLeastActionPoint(int value)
		{
			// With this property the cost is paid by discarding graveyard cards, so the value is
			// compared with the allied graveyard count instead of actionPoints.
			if (HasProperty(SummonProperty.DiscardFromGraveyardAsApCost))
			{
				return CheckCardCostAvailability(CardLocation.OwnGraveyard, value);
			}
			return value <= actionPoints;
		}

		public bool HasRestrictionsFor(CardInstance cardInstance)
		{
			var cardType = cardInstance.TradingCard.CardType;
			// Only spells and equipment are blocked, and only while CantCastSpells is set.
			return (cardType == CardType.Spell || cardType == CardType.Equipment) && HasProperty(SummonProperty.CantCastSpells);
		}

		public bool CanPaySecondaryCostfor(CardInstance cardInstance)
		{
			// Every secondary cost must be payable; cost types not tested below pass.
			List<SecondaryCost> costs = cardInstance.TradingCard.CardData.SecondaryCosts;
			for (int i = 0, imax = costs.Count; i < imax; i++)
			{
				SecondaryCost cost = costs[i];
				if (cost is CardCost)
				{
					var cardCost = (CardCost) cost;
					if (!CheckCardCostAvailability(cardCost.From, cardCost.Quantity))
					{
						return false;
					}
				}
				else if (cost is AllAPConsumption)
				{
					// Consuming all action points only needs them to be other than zero.
					if (actionPoints == 0)
					{
						return false;
					}
				}
				else if (cost is AllAPReserveConsumption)
				{
					// Same rule for the reserve: any reserve other than zero passes.
					if (actionPointReserve == 0)
					{
						return false;
					}
				}
				else if (cost is ApReserveCost)
				{
					var reserveCost = (ApReserveCost) cost;
					// Example: a reserve of 2 fails a Quantity of 3 and passes a Quantity of 2.
					if (actionPointReserve < reserveCost.Quantity)
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Static, so it reads counts from OmgMain.FightInfo rather than from a calling fighter:
		/// Own locations use the Allied fighter and Opponent locations use the Opponent fighter.
		/// </summary>
		public static bool CheckCardCostAvailability(CardLocation from, int quantity)
		{
			switch(from)
			{
				// Nowhere and Playground never satisfy a card cost, while any location not listed
				// here always does.
				case CardLocation.Nowhere:
					return false;
				case CardLocation.OwnHand:
					return OmgMain.FightInfo.Allied.handCardCount >= quantity;
				case CardLocation.OwnPile:
					return OmgMain.FightInfo.Allied.deckCardCount >= quantity;
				case CardLocation.OwnGraveyard:
					return OmgMain.FightInfo.Allied.graveyardCardCount >= quantity;
				case CardLocation.OpponentHand:
					return OmgMain.FightInfo.Opponent.handCardCount >= quantity;
				case CardLocation.OpponentPile:
					return OmgMain.FightInfo.Opponent.deckCardCount >= quantity;
				case CardLocation.OpponentGraveyard:
					return OmgMain.FightInfo.Opponent.graveyardCardCount >= quantity;
				case CardLocation.Playground:
					return false;
				default:
					return true;
			}
		}

		public CardInstance GetCardFromDeck(CardInstanceId cardId)
		{
			return m_deck.GetCard(cardId);
		}

		public void AddCardInstanceIdToHand(int id)
		{
			// The counter and the id list change together so that CheckCardCostAvailability and
			// IsCardStillInHand agree.
			++handCardCount;
			m_handCardInstanceIds.Add(id);
		}

		/**
		 * The card is removed from the hand but not yet destroyed, typically this happens when played
		 */
		public void RemoveCardInstanceIdFromHand(int id)
		{
			// Updates the counter and the id list, then asks this fighter's hand view, when one
			// exists, to mark the card for removal.
			--handCardCount;
			m_handCardInstanceIds.Remove(id);
			HandView handView = OmgMain.GetHandView(m_index);
			if (null != handView)
			{
				handView.MarkCardForRemoval(id);
			}
		}

		public void AddCardToGraveyard(CardInstance card)
		{
			m_graveyardCards.Add(card);
		}

		public void RemoveCardFromGraveyard(int id)
		{
			// Removes only the first card with this id and returns; an absent id leaves the list
			// unchanged.
			for (int i = 0, imax = m_graveyardCards.Count; i < imax; i++)
			{
				var cardInstance = m_graveyardCards[i];
				if (cardInstance.Id == id)
				{
					m_graveyardCards.RemoveAt(i);
					return;
				}
			}
		}

		/// <summary>
		/// Immutable profile figures exposed through Fighter's Level, Ranking, VictoryCount and
		/// DefeatCount.
		/// </summary>
		public struct Stats
		{
			public readonly int level;
			public readonly long ranking;
			public readonly int victoryCount;
			public readonly int defeatCount;

			public Stats(int level, int victoryCount, int defeatCount, long ranking)
			{
				this.level = level;
				this.victoryCount = victoryCount;
				this.defeatCount = defeatCount;
				this.ranking = ranking;
			}

			/// <summary>
			/// The argument order differs from the field order: the main constructor takes ranking
			/// last.
			/// </summary>
			public Stats(Pelnerix.OMG.OmgPublicProtocol.PlayerProfile profile)
				: this(profile.Level, profile.VictoryCount, profile.DefeatCount, profile.Ranking)
			{
			}
		}

		/// <summary>
		/// A fighter's cosmetic choices; the dialog and emote arrays have fixed sizes from
		/// CustomisationDictionary, and unfilled slots stay null.
		/// </summary>
		public class Customisation
		{
			protected CardBackAsset m_cardBack;
			protected PedestalCustomisation m_pedestal;
			protected TrophyCustomisation m_trophy;

			protected ChatDialogCustomisation[] m_chatDialogs = new ChatDialogCustomisation[CustomisationDictionary.DIALOGS_COUNT];
			protected ChatEmoteCustomisation[] m_chatEmotes = new ChatEmoteCustomisation[CustomisationDictionary.EMOTES_COUNT];

			public CardBackAsset cardBack { set { m_cardBack = value; } get { return m_cardBack; } }

			public PedestalCustomisation pedestal { get { return m_pedestal; } }
			public TrophyCustomisation trophy { get { return m_trophy; } }

			/// <summary>
			/// Resolves each slot's CustomId through OmgMain.CustomisationDictionary and skips
			/// unknown ids. Pedestal and trophy keep the last matching slot, while dialogs and
			/// emotes fill their arrays from index 0 in slot order. More slots than an array holds
			/// throw IndexOutOfRangeException, and the arrays are not cleared first.
			/// </summary>
			public void Setup(IList<Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot> slots)
			{
				int dialogCount = 0;
				int emoteCount = 0;
				CustomisationDictionary customisationDictionary = OmgMain.CustomisationDictionary;
				foreach (Pelnerix.OMG.Games.GamesCreationPublicProtocol.SelectedCustomisationSlot selectedSlot in slots)
				{
					Assets.Code.Game.Datas.Customisation.Customisation slotCustomisation = customisationDictionary.GetCustomisation((uint)selectedSlot.CustomId);
					if (null == slotCustomisation)
					{
						continue;
					}
					switch (slotCustomisation.Data.Type)
					{
						case CustomisationType.Pedestal:
							// The as cast stores null when the customisation's class does not
							// match its declared type.
							m_pedestal = slotCustomisation as PedestalCustomisation;
							break;

						case CustomisationType.Trophy:
							m_trophy = slotCustomisation as TrophyCustomisation;
							break;

						case CustomisationType.ChatDialog:
							m_chatDialogs[dialogCount] = slotCustomisation as ChatDialogCustomisation;
							dialogCount++;
							break;

						case CustomisationType.ChatEmote:
							m_chatEmotes[emoteCount] = slotCustomisation as ChatEmoteCustomisation;
							emoteCount++;
							break;

						default:
							// Any other type aborts setup with an exception, and the slots already
							// processed stay applied.
							throw new NotImplementedException("Unhandled customisation data type '" + slotCustomisation.Data.Type + "'.");
					}
				}
			}

			private string GetChatDialog(Fighter fighter, int index)
			{
				// Passes the fighter on to GetDisplayText, which builds the shown text.
				var dialog = m_chatDialogs[index];
				if (null == dialog)
				{
					return string.Empty;
				}
				return dialog.GetDisplayText(fighter);
			}

			private string GetChatEmote(int index)
			{
				var emote = m_chatEmotes[index];
				if (null == emote)
				{
					return string.Empty;
				}
				// An emote is returned as its animation name rather than as display text.
				return emote.animationName;
			}

			/// <summary>
			/// Maps enum values to slot indices by offset: TEXT_1..6 use value minus 1 and
			/// EMOTE_1..4 use value minus 7, so this depends on the enum's numeric values. An empty
			/// slot yields an empty string.
			/// </summary>
			public string GetFastChatEntryValue(Fighter fighter, com.pelnerix.omg.data.FastChatEntry entry)
			{
				switch (entry)
				{
					case com.pelnerix.omg.data.FastChatEntry.TEXT_1:
					case com.pelnerix.omg.data.FastChatEntry.TEXT_2:
					case com.pelnerix.omg.data.FastChatEntry.TEXT_3:
					case com.pelnerix.omg.data.FastChatEntry.TEXT_4:
					case com.pelnerix.omg.data.FastChatEntry.TEXT_5:
					case com.pelnerix.omg.data.FastChatEntry.TEXT_6:
						return GetChatDialog(fighter, ((int) entry) - 1);
					case com.pelnerix.omg.data.FastChatEntry.EMOTE_1:
					case com.pelnerix.omg.data.FastChatEntry.EMOTE_2:
					case com.pelnerix.omg.data.FastChatEntry.EMOTE_3:
					case com.pelnerix.omg.data.FastChatEntry.EMOTE_4:
						return GetChatEmote((int) entry - 7);
					default:
						throw new NotImplementedException("Unhandled FastChatEntry '" + entry + "'.");
				}
			}
		}
	}
}
