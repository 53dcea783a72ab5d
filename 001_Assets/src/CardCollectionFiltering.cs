/*
 * Decides whether a card matches free search text and sorts cards for display. CardWithText tries
 * the text against several displayed strings in turn. Ordering sorts with one shared comparer that
 * keeps no state, so a single static instance serves every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;

public static class CardCollectionFiltering {
    static readonly CardActionPointOrderer CardActionPointOrder = new CardActionPointOrderer();

    public static bool CardWithText(TradingCardAsset tradingCard, string nameFilter) {
        return CardWithText(tradingCard.CardDataAsset, nameFilter);
    }

    /// <summary>
    /// Returns true at the first hit, checking the localized name, then each summon family, then
    /// the rarity, then the parsed description, all ignoring case and accents.
    /// </summary>
    public static bool CardWithText(CardDataAsset card, string nameFilter) {
        if (StringUtility.ContainsIgnoreCaseAndAccent(i18n.DisplayedName(card), nameFilter)) {
            return true;
        }
        CardData data = card.Data;
        IEnumerable<SummonFamily> families = data.GetSummonFamilies();
        foreach (SummonFamily family in families) {
            if (StringUtility.ContainsIgnoreCaseAndAccent(i18n.DisplayedText(family), nameFilter)) {
                return true;
            }
        }
        if (StringUtility.ContainsIgnoreCaseAndAccent(i18n.DisplayedText(data.Rarity), nameFilter)) {
            return true;
        }
        string description = CardViewHelper.ParseCardDescription(card);
        if (StringUtility.ContainsIgnoreCaseAndAccent(description, nameFilter)) {
            return true;
        }
        return false;
    }

    public static IEnumerable<TradingCardAsset> Ordering(IEnumerable<TradingCardAsset> cards) {
        return cards.OrderBy(c => c, CardActionPointOrder);
    }

    class CardActionPointOrderer : IComparer<TradingCardAsset> {
        /// <summary>
        /// Sorts by AP cost ascending, then by displayed name ignoring case. A 2 AP card comes
        /// before a 3 AP card, and two 2 AP cards fall back to alphabetical order.
        /// </summary>
        public int Compare(TradingCardAsset x, TradingCardAsset y) {
            int apCompare = x.CardData.CostAP.CompareTo(y.CardData.CostAP);
            if (apCompare != 0) {
                return apCompare;
            }
            return String.Compare(i18n.DisplayedName(x), i18n.DisplayedName(y), StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
