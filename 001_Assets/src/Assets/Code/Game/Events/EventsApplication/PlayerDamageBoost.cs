/*
 * Pairs a damage bonus value with a card filter and answers whether a given card qualifies for the
 * bonus. The matching follows the same rules as CardCostModifier. AcceptsCard tests the filter's
 * runtime type in a fixed order and delegates to a static AcceptCard overload. Value is returned
 * as stored and is not applied to anything in this class.
 */
using System.Linq;
using com.pelnerix.omg.data;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

namespace Assets.Code.Game.Events.EventsApplication
{
    public class PlayerDamageBoost
    {
        private readonly int m_id;
        private readonly int m_value;
        /// <summary>
        /// May be null, in which case every card qualifies.
        /// </summary>
        private readonly CardsFilter m_filter;

        public PlayerDamageBoost(int id, int value, CardsFilter filter)
        {
            m_id = id;
            m_value = value;
            m_filter = filter;
        }

        public int Id
        {
            get
            {
                return m_id;
            }
        }

        public int Value
        {
            get
            {
                return m_value;
            }
        }

        /// <summary>
        /// The first matching type test decides. A null filter or an AllCardsFilter accepts every
        /// card, and an unrecognized filter type is logged and rejects every card.
        /// </summary>
        public bool AcceptsCard(CardInstance card)
        {
            if (null == m_filter) return true;

            if (m_filter is AllCardsFilter) return true;

            var spellFilter = m_filter as SpellCardsFilter;
            if (null != spellFilter) return AcceptCard(card, spellFilter);

            var summonFilter = m_filter as SummonCardsFilter;
            if (null != summonFilter) return AcceptCard(card, summonFilter);

            var specificFilter = m_filter as SpecificCardsFilter;
            if (null != specificFilter) return AcceptCard(card, specificFilter);

            var aoeFilter = m_filter as AoeCardsFilter;
            if (null != aoeFilter) return AcceptCard(card, aoeFilter);

            var instanceFilter = m_filter as CardInstanceFilter;
            if (null != instanceFilter) return AcceptCard(card, instanceFilter);

            var multiInstanceFilter = m_filter as MultipleCardInstanceFilter;
            if (null != multiInstanceFilter) return AcceptCard(card, multiInstanceFilter);

            var rarityFilter = m_filter as CardRarityFilter;
            if (null != rarityFilter) return AcceptCard(card, rarityFilter);

            UnityEngine.Debug.Log("Filter unkonwn " + m_filter.GetType());
            return false;
        }

        public static bool AcceptCard(CardInstance card, SpellCardsFilter filter)
        {
            // Non-spell cards fail first. A filter without SpellType accepts any spell; otherwise
            // the card data is read as SpellCardData and its spell type must equal the filter's.
            if (card.TradingCard.CardData.CardType != CardType.Spell) return false;

            if (!filter.SpellType.HasValue) return true;

            var spell = card.TradingCard.CardData as SpellCardData;
            return filter.SpellType.Value == spell.SpellType;
        }

        public static bool AcceptCard(CardInstance card, SummonCardsFilter filter)
        {
            if (card.TradingCard.CardData.CardType != CardType.Summon) return false;

            if (!filter.SummonFamily.HasValue) return true;

            var summon = card.TradingCard.CardData as SummonCardData;
            // A card with several summon families matches if any one of them equals the filter's
            // family.
            return summon.GetSummonFamilies().Contains(filter.SummonFamily.Value);
        }

        public static bool AcceptCard(CardInstance card, AoeCardsFilter filter)
        {
            if (card.TradingCard.CardData.CardType != CardType.Aoe) return false;

            if (!filter.AoeType.HasValue) return true;

            var aoe = card.TradingCard.CardData as AoeCardData;
            // Same pattern as the spell check: any AoE card passes unless the filter names an AoE
            // type, which must then match.
            return filter.AoeType.Value == aoe.AoeType;
        }

        public static bool AcceptCard(CardInstance card, SpecificCardsFilter filter)
        {
            // When the trading card id does not resolve, the filter accepts every card; otherwise
            // all copies sharing that card data id match.
            TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard(filter.TradingCardId);
            if (null == tradingCard) return true;

            return tradingCard.CardData.Id == card.TradingCard.CardData.Id;
        }

        public static bool AcceptCard(CardInstance card, CardInstanceFilter filter)
        {
            // Compares a single instance id after converting the filter's raw value to
            // CardInstanceId.
            return (CardInstanceId)filter.InstanceId == card.Id;
        }

        public static bool AcceptCard(CardInstance card, MultipleCardInstanceFilter filter)
        {
            // Matches any instance whose raw id appears in the filter's list.
            return filter.InstanceId.Contains(card.Id.Value);
        }

        public static bool AcceptCard(CardInstance card, CardRarityFilter filter)
        {
            // Matches any card whose rarity is listed in the filter.
            return filter.Rarity.Contains(card.TradingCard.CardData.Rarity);
        }
    }
}
