/*
 * Decides which cards a cost modifier applies to and how it changes a card's cost. Create picks
 * one of two subclasses. The set modifier replaces the cost with a fixed value. The update
 * modifier adds a signed value and clamps the result at zero. ApplyModification receives only a
 * cost, so AcceptsCard answers separately whether a card qualifies. AcceptsCard tests the stored
 * filter's runtime type against a fixed list and hands the card to the matching static AcceptCard
 * overload.
 */
using System;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Events.EventsApplication
{
    internal abstract class CardCostModifier
    {
        private readonly int m_id;
        /// <summary>
        /// May be null, in which case AcceptsCard accepts every card.
        /// </summary>
        private readonly CardsFilter m_filter;

        /// <summary>
        /// Returns the new cost from the cost computed so far; the card itself is not passed in.
        /// </summary>
        public abstract int ApplyModification(int currentCost);

        /// <summary>
        /// The set subclass returns its immutable flag here, and the update subclass always returns
        /// false.
        /// </summary>
        public abstract bool StopsComputation();

        protected CardCostModifier(int id, CardsFilter filter)
        {
            m_id = id;
            m_filter = filter;
        }

        public int Id
        {
            get  
            {
                return m_id;
            }
        }

        /// <summary>
        /// The type tests run in this order and the first match decides. A filter that is null or
        /// an AllCardsFilter accepts every card.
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

            // Any filter type not listed above is logged and rejects every card.
            UnityEngine.Debug.Log("Filter unkonwn " + m_filter.GetType());
            return false;
        }

        /// <summary>
        /// value is an absolute cost when setInsteadOfUpdate is true and a signed delta otherwise,
        /// and immutableSet is used only by the set variant. For example, Create(1, -2, f, false,
        /// true) yields an update modifier that lowers the cost by 2 and drops the immutable flag.
        /// </summary>
        public static CardCostModifier Create(int id, int value, CardsFilter filter, bool setInsteadOfUpdate, bool immutableSet)
        {
            if (setInsteadOfUpdate)
            {
                return new CardCostSetModifier(id, filter, value, immutableSet);
            }

            return new CardCostUpdateModifier(id, filter, value);
        }

        public static bool AcceptCard(CardInstance card, SpellCardsFilter filter)
        {
            // Non-spell cards are rejected first. A filter without SpellType then accepts any
            // spell; otherwise the card data is read as SpellCardData and the spell types must
            // match.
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
            // Follows the same pattern as the spell check, using the AoE type.
            if (card.TradingCard.CardData.CardType != CardType.Aoe) return false;

            if (!filter.AoeType.HasValue) return true;

            var aoe = card.TradingCard.CardData as AoeCardData;
            return filter.AoeType.Value == aoe.AoeType;
        }

        public static bool AcceptCard(CardInstance card, SpecificCardsFilter filter)
        {
            // The filter names a trading card by id. If the lookup returns null, the filter
            // accepts every card; otherwise cards match on card data id, so every copy of that
            // card matches.
            TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard(filter.TradingCardId);
            if (null == tradingCard) return true;

            return tradingCard.CardData.Id == card.TradingCard.CardData.Id;
        }

        public static bool AcceptCard(CardInstance card, CardInstanceFilter filter)
        {
            // Matches one concrete card instance, converting the filter's raw id to CardInstanceId
            // before comparing.
            return (CardInstanceId)filter.InstanceId == card.Id;
        }

        public static bool AcceptCard(CardInstance card, MultipleCardInstanceFilter filter)
        {
            // Matches when the card's raw instance id value appears in the filter's list.
            return filter.InstanceId.Contains(card.Id.Value);
        }

        public static bool AcceptCard(CardInstance card, CardRarityFilter filter)
        {
            // Matches when the card's rarity is among the rarities the filter lists.
            return filter.Rarity.Contains(card.TradingCard.CardData.Rarity);
        }
    }
}
