/*
 * Gathers everything one game awards a player: rank and xp change, winning streak, daily wins, an
 * end of season level, counters, and lists of cards, boosters and unlocked items. Setters replace
 * single values, Add methods accumulate, and Concat merges another instance's counters and lists
 * into this one. Each Has property derives from the stored state whether that kind of reward is
 * present. HasReward ORs them together, leaving out wheel tokens and the streak, to decide whether
 * anything should be shown.
 */
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using Assets.Code.Game.Main;

public class EndOfGameGains
{
    /// <summary>
    /// Immutable record of the streak count before and after the game.
    /// </summary>
    public class WinningStreak
    {
        public readonly int oldCount;
        public readonly int newCount;

        public WinningStreak(int oldCount, int newCount)
        {
            this.oldCount = oldCount;
            this.newCount = newCount;
        }
    }

    /// <summary>
    /// Immutable snapshot of daily win progress together with the amount it grants.
    /// </summary>
    public class DailyWinsInfo
    {
        public readonly int Kamas;
        public readonly int WinCount;
        public readonly int WinCountMax;

        public DailyWinsInfo(int kamas, int winCount, int winCountMax)
        {
            Kamas = kamas;
            WinCount = winCount;
            WinCountMax = winCountMax;
        }
    }

    PlayerRank m_newRank;
    PlayerRank m_previousRank;
    bool m_isNewBestRank;
    XpModification m_modifications;
    /// <summary>
    /// The value -1 means no end of season level. Because HasEndOfSeasonLevel tests for values of 0
    /// or more, a level of 0 counts as set.
    /// </summary>
    int m_endOfSeasonLevel = -1;
    /// <summary>
    /// The streak and daily wins stay null until they are set, and their Has properties test only
    /// for null.
    /// </summary>
    WinningStreak m_streak;
    DailyWinsInfo m_dailyWins;

    int m_kamas;
    int m_wheelToken;
    int m_fragments;
    /// <summary>
    /// Keeps one entry per card gained, duplicates included. Cards groups them into counts, so [A,
    /// A, B] reads as {A: 2, B: 1}.
    /// </summary>
    readonly List<TradingCardId> m_cards = new List<TradingCardId>();
    readonly List<God> m_godsUnlocked = new List<God>();
    readonly List<Deck> m_decksUnlocked = new List<Deck>();
    readonly List<BoosterId> m_boosters = new List<BoosterId>();
    readonly List<CardBackId> m_cardBacks = new List<CardBackId>();
    readonly List<CustomisationId> m_customisations = new List<CustomisationId>();
    /// <summary>
    /// Null until SetEvolutiveCards or Concat supplies a value.
    /// </summary>
    public EvolutiveCardsModifications EvolutiveCards;
    /// <summary>
    /// When true, evolutive cards count as a reward only if they contain level-ups.
    /// </summary>
    public bool OnlyUseForOfferings;

    public WinningStreak Streak
    {
        get { return m_streak; }
    }

    public DailyWinsInfo DailyWins
    {
        get { return m_dailyWins; }
    }

    public PlayerRank NewRank
    {
        get { return m_newRank; }
    }

    public PlayerRank PreviousRank
    {
        get { return m_previousRank; }
    }

    public bool IsNewBestRank
    {
        get { return m_isNewBestRank; }
    }

    public int EndOfSeasonLevel
    {
        get { return m_endOfSeasonLevel; }
    }

    public XpModification Modifications
    {
        get { return m_modifications; }
    }

    public int Kamas
    {
        get { return m_kamas; }
    }

    public int WheelToken
    {
        get { return m_wheelToken; }
    }

    public int Fragments
    {
        get { return m_fragments; }
    }

    public Dictionary<TradingCardId, int> Cards
    {
        // Builds a new dictionary on every read, so editing the result never changes the stored
        // cards.
        get { return m_cards.GroupBy(c => c).ToDictionary(c => c.Key, c => c.Count()); }
    }

    public List<God> GodsUnlocked
    {
        // Returns the live list, so changes made by callers alter this object's state.
        get { return m_godsUnlocked; }
    }

    public List<Deck> DecksUnlocked
    {
        get { return m_decksUnlocked; }
    }

    /// <returns>(identifier, count)[]</returns>
    public Dictionary<BoosterId, int> Boosters
    {
        get { return m_boosters.GroupBy(c => c).ToDictionary(c => c.Key, c => c.Count()); }
    }

    public List<CardBackId> CardBacks
    {
        get { return m_cardBacks; }
    }

    public List<CustomisationId> Customisations
    {
        get { return m_customisations; }
    }

    public void SetStreak(int previousStreak, int newStreak)
    {
        m_streak = new WinningStreak(previousStreak, newStreak);
    }

    /// <summary>
    /// A kamas value of 0 clears the info. For example, setDailyWins(0, 3, 5) leaves DailyWins null
    /// and HasDailyWins false, even though wins were counted.
    /// </summary>
    public void setDailyWins(int kamas, int wins, int winMaxCount)
    {
        if (kamas != 0)
        {
            m_dailyWins = new DailyWinsInfo(kamas, wins, winMaxCount);
        }
        else
        {
            m_dailyWins = null;
        }
    }


    /// <summary>
    /// The isNewRank argument is what IsNewBestRank later reports.
    /// </summary>
    public void setPlayerRank(PlayerRank previousRank, PlayerRank newRank, XpModification modifications, bool isNewRank)
    {
        m_newRank = newRank;
        m_previousRank = previousRank;
        m_modifications = modifications;
        m_isNewBestRank = isNewRank;
    }

    public void SetEndOfSeason(int level)
    {
        m_endOfSeasonLevel = level;
    }

    public void SetEvolutiveCards(EvolutiveCardsModifications modifications, bool onlyUseForOfferings = false)
    {
        EvolutiveCards = modifications;
        OnlyUseForOfferings = onlyUseForOfferings;
    }

    public void AddKamas(int value)
    {
        // The amounts accumulate over calls. Negative values lower the total, and HasKama is true
        // only while the total stays above 0.
        m_kamas += value;
    }

    public void AddWheelToken(int value)
    {
        m_wheelToken += value;
    }

    public void AddFragments(int value)
    {
        m_fragments += value;
    }

    public void AddCards(IEnumerable<TradingCardId> cards)
    {
        m_cards.AddRange(cards);
    }

    public void AddGodsUnlocked(IEnumerable<God> gods)
    {
        m_godsUnlocked.AddRange(gods);
    }

    public void AddDecksUnlocked(IEnumerable<Deck> decks)
    {
        m_decksUnlocked.AddRange(decks);
    }

    public void AddBoosters(IEnumerable<BoosterId> boosters)
    {
        m_boosters.AddRange(boosters);
    }

    public void AddCardBacks(IEnumerable<CardBackId> cardBacks)
    {
        m_cardBacks.AddRange(cardBacks);
    }

    public void AddCustomisations(IEnumerable<CustomisationId> customisations)
    {
        m_customisations.AddRange(customisations);
    }

    /// <summary>
    /// Merges counters and lists only. Rank, xp modifications, streak, daily wins and end of season
    /// level keep this instance's values.
    /// </summary>
    public void Concat(EndOfGameGains gain)
    {
        AddKamas(gain.Kamas);
        AddWheelToken(gain.WheelToken);
        AddFragments(gain.Fragments);
        // The raw list is used because Cards returns grouped counts; this keeps every duplicate.
        // Boosters are handled the same way below.
        AddCards(gain.m_cards);
        AddCardBacks(gain.CardBacks);
        AddCustomisations(gain.Customisations);
        AddBoosters(gain.m_boosters);
        AddGodsUnlocked(gain.GodsUnlocked);
        AddDecksUnlocked(gain.DecksUnlocked);
        // When this instance has no evolutive cards, it takes the other instance's object as it
        // is; otherwise the two are merged through EvolutiveCards.Concat.
        EvolutiveCards = EvolutiveCards != null ? EvolutiveCards.Concat(gain.EvolutiveCards) : gain.EvolutiveCards;
        // If either side is limited to offerings, the merged result is limited too.
        OnlyUseForOfferings = OnlyUseForOfferings || gain.OnlyUseForOfferings;
    }

    public bool HasReward
    {
        get
        {
            return HasEndOfSeasonLevel
                   || HasKama
                   || HasFragment
                   || HasRank
                   || HasCards
                   || HasCardBacks
                   || HasCustomisations
                   || HasBoosters
                   || HasGodUnlocked
                   || HasEvolutiveCardReward
                   || HasDeckUnlocked
                   || HasDailyWins
                   || IsNewBestRank;
        }
    }

    public bool HasRank
    {
        // Both ranks must be present and their xp must differ. A change from 100 to 120 gives
        // true, and one from 100 to 100 gives false.
        get { return NewRank != null && PreviousRank != null && NewRank.m_xp - PreviousRank.m_xp != 0; }
    }

    public bool HasStreak
    {
        get { return m_streak != null; }
    }

    public bool HasDailyWins
    {
        get { return m_dailyWins != null; }
    }

    public bool HasKama
    {
        get { return Kamas > 0; }
    }

    public bool HasEndOfSeasonLevel
    {
        get { return EndOfSeasonLevel >= 0; }
    }

    public bool HasWheelToken
    {
        get { return WheelToken > 0; }
    }

    public bool HasFragment
    {
        get { return Fragments > 0; }
    }

    public bool HasCards
    {
        // Groups the whole list just to test it. The result matches m_cards.Count > 0.
        get { return Cards.Count > 0; }
    }

    public bool HasCardBacks
    {
        get { return CardBacks.Count > 0; }
    }

    public bool HasCustomisations
    {
        get { return Customisations.Count > 0; }
    }

    public bool HasBoosters
    {
        get { return m_boosters.Count > 0; }
    }

    public bool HasGodUnlocked
    {
        get { return GodsUnlocked.Count > 0; }
    }

    public bool HasDeckUnlocked
    {
        get { return DecksUnlocked.Count > 0; }
    }

    public bool HasEvolutiveCardReward
    {
        // With 2 entries, OnlyUseForOfferings true and no level-ups, the result is false. The same
        // entries with OnlyUseForOfferings false give true.
        get { return EvolutiveCards != null && EvolutiveCards.Count != 0 && (!OnlyUseForOfferings || EvolutiveCards.HasLevelUps); }
    }
}
