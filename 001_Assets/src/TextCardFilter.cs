/*
 * Turns a search string into a list of card predicates that must all hold. The constructor splits
 * the text into keywords, keeping quoted phrases whole. Each keyword becomes a numeric stat filter
 * when it matches an AP, attack, MP or HP pattern, and a text search otherwise. Predicate then
 * requires every filter to pass, so an empty list accepts every card.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using com.pelnerix.omg.data;

public partial class TextCardFilter {
    readonly List<CardFilterPredicate> m_filters = new List<CardFilterPredicate>(16);
    readonly string m_searchText;

    public TextCardFilter(string searchText) {
        m_searchText = searchText;
        string[] splittedText = getKeyWords(searchText);
        foreach (string keyword in splittedText) {
            // Leading or trailing whitespace makes Regex.Split yield empty entries, as does a bare
            // pair of quotes after trimming; these are skipped.
            if (keyword.Length == 0) {
                continue;
            }
            string upperKeyword = keyword.ToUpper();
            if (TryAddFilter<CardData>(upperKeyword, "AP|PA", c => c.CostAP)) {
                continue;
            }
            if (TryAddFilter<SummonCardData>(upperKeyword, "ATT|AT", c => c.Attack)) {
                continue;
            }
            if (TryAddFilter<SummonCardData>(upperKeyword, "MP|PM", c => c.MovementPoint)) {
                continue;
            }
            if (TryAddFilter<SummonCardData>(upperKeyword, "HP|PV", c => c.Life)) {
                continue;
            }
            // No stat pattern matched, so the keyword as typed becomes a text search. This also
            // catches stat keywords whose number does not fit in an int, such as AP=99999999999.
            this.m_filters.Add(c => CardCollectionFiltering.CardWithText(c, keyword));
        }
    }

    public string SearchText {
        get {
            return this.m_searchText;
        }
    }

    public bool IsEmpty {
        get {

            return this.m_filters.Count == 0;
        }
    }

    bool TryAddFilter<T>(string upperKeyword, string pattern, Func<T, int> valueGetter) where T : CardData {
        CardFilterPredicate predicate = CreateValueFilter(upperKeyword, pattern, valueGetter);
        if (predicate == null) {
            return false;
        }
        m_filters.Add(predicate);
        return true;
    }

    static CardFilterPredicate CreateValueFilter<T>(string keyword, string pattern, Func<T, int> valueGetter) where T : CardData {
        // Examples after upper-casing: AP=3 keeps cost equal to 3, AP:3- at most 3, AP=3+ at least
        // 3, and AP=2-5 between 2 and 5 inclusive.
        Match regexMatch = Regex.Match(keyword, "(?:" + pattern + ")(?:=|:)(\\d+)((?:\\-\\d+)|\\-|\\+)?");
        if (!regexMatch.Success) {
            return null;
        }
        int value;
        if (!Int32.TryParse(regexMatch.Groups[1].ToString(), out value)) {
            return null;
        }
        if (regexMatch.Groups.Count == 3) {
            string group = regexMatch.Groups[2].ToString();
            // An unmatched optional suffix group yields an empty string, which selects the
            // equality test.
            if (group == String.Empty) {
                return c => checkCardData<T>(c, typed => valueGetter(typed) == value);
            }
            if (group == "-") {
                return c => checkCardData<T>(c, typed => valueGetter(typed) <= value);
            }
            if (group == "+") {
                return c => checkCardData<T>(c, typed => valueGetter(typed) >= value);
            }
            int maxValue;
            if (!Int32.TryParse(group.Substring(1), out maxValue)) {
                return null;
            }
            return c => checkCardData<T>(c, typed => {
                int currentValue = valueGetter(typed);
                return value <= currentValue && currentValue <= maxValue;
            });
        }
        return c => checkCardData<T>(c, typed => valueGetter(typed) == value);
    }

    static string[] getKeyWords(string input) {
        // Splits on whitespace only where an even number of quotes precedes it, so "fire bolt"
        // stays one keyword; the surrounding quotes are then trimmed.
        string[] keywords = Regex.Split(input, "(?<=^[^\"]*(?:\"[^\"]*\"[^\"]*)*)\\s+");
        for (int i = 0; i < keywords.Length; i++) {
            keywords[i] = keywords[i].Trim(new[] { '"' });
        }
        return keywords;
    }

    public bool Predicate(TradingCardAsset card) {
        // Stops at the first filter that fails.
        for (int i = 0, count = this.m_filters.Count; i < count; i++) {
            if (this.m_filters[i](card) == false) {
                return false;
            }
        }
        return true;
    }
}
