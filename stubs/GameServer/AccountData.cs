// Plain stand-in for the game's server, written for this project (not the real server): the game
// side of an in-memory account (collection, decks, currencies, boosters, quests, tutorial blocks,
// offerings, seasons, ranks). A member left null is filled from the game data at the account's
// first session (GameData.FillNewAccount). Handlers lock the account while they read or change it.
using System.Collections.Generic;
using Pelnerix.Spin;

namespace Pelnerix.ServerStandIn
{
    public partial class Account
    {
        /// <summary>Trading card id -> copies owned. Null: the cards of the unlocked preset decks.</summary>
        public Dictionary<uint, int> Cards { get; set; }
        /// <summary>Evolutive card id -> experience.</summary>
        public Dictionary<uint, uint> EvolutiveCardsXp { get; set; } = new Dictionary<uint, uint>();
        public List<DeckRecord> Decks { get; set; } = new List<DeckRecord>();
        /// <summary>God numbers whose decks are unlocked. Null: the gods of the unlocked preset decks.</summary>
        public List<int> UnlockedGods { get; set; }
        /// <summary>Booster id -> boosters owned, not yet opened.</summary>
        public Dictionary<uint, int> Boosters { get; set; } = new Dictionary<uint, int>();
        /// <summary>Shop item id -> quantity bought.</summary>
        public Dictionary<uint, int> ShopPurchases { get; set; } = new Dictionary<uint, int>();
        /// <summary>Quest id -> progress. Null: every quest of the data, running from 0.</summary>
        public Dictionary<uint, QuestRecord> Quests { get; set; }
        public bool DailyResetAvailable { get; set; } = true;
        public HashSet<int> TutorialBlocks { get; set; } = new HashSet<int>();
        public List<uint> OfferingsRevealed { get; set; } = new List<uint>();
        public List<uint> OfferingsUnrevealed { get; set; } = new List<uint>();
        public List<uint> OfferingSheetsDone { get; set; } = new List<uint>();
        public List<uint> OfferingSheetsRewarded { get; set; } = new List<uint>();
        public List<int> Customisations { get; set; } = new List<int>();
        public uint? SelectedCardBack { get; set; }
        /// <summary>Season id -> the reward waiting to be claimed.</summary>
        public Dictionary<uint, SeasonReward> SeasonsToReward { get; set; } = new Dictionary<uint, SeasonReward>();
        public int Level { get; set; } = 1;
        public int Xp { get; set; }
        public int Victories { get; set; }
        public int Defeats { get; set; }
        /// <summary>Sent in OptionEvent: whether the challenge screen is offered.</summary>
        public bool AllowChallenge { get; set; } = true;
    }

    public class DeckRecord
    {
        public CommonMessages.Uuid Id { get; set; }
        public int God { get; set; }
        public string Name { get; set; }
        /// <summary>One id per copy.</summary>
        public List<uint> Cards { get; set; } = new List<uint>();
    }

    public class QuestRecord
    {
        public int Value { get; set; }
        /// <summary>1 running, 2 done, 3 rewarded (the protocol's QuestState).</summary>
        public int State { get; set; } = 1;
        public bool Seen { get; set; }
    }

    public class SeasonReward
    {
        public uint Level { get; set; }
        public int Kamas { get; set; }
    }
}
