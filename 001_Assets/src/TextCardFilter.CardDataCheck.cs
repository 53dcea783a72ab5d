using System;
using com.pelnerix.omg.data;

public partial class TextCardFilter {
    /// <summary>
    /// A stat filter only keeps cards whose data is of the type holding that stat: "ATT=2" drops
    /// every spell.
    /// </summary>
    static bool checkCardData<T>(TradingCardAsset card, Func<T, bool> check) where T : CardData {
        T typed = card.CardData as T;
        return typed != null && check(typed);
    }
}
