// Plain stand-in for the game's server, written for this project (not the real server): the
// evolutive cards' experience: the scale of levels and the kama price of an experience purchase at
// each level (the ones the client shows), and the change of an account's experience on a card, which
// gives the trading card and the offerings of each level reached.
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnerix.Spin;

namespace Pelnerix.ServerStandIn
{
    public static class EvolutiveCards
    {
        /// <summary>The experience an experience purchase adds.</summary>
        public const int XpBought = 100;

        /// <summary>Total experience at which each level starts, index = level (0 to 8).</summary>
        private static readonly int[] s_xpForLevel = { 0, 100, 300, 600, 1000, 1500, 2100, 2800, 3600 };

        /// <summary>Kama price of an experience purchase, index = level (0 to 7).</summary>
        private static readonly int[] s_xpKamaCost = { 50, 75, 100, 125, 150, 175, 200, 250 };

        public static int MaxLevel { get { return s_xpForLevel.Length - 1; } }

        public static int LevelAt(int xp)
        {
            int level = 0;
            while (level < MaxLevel && xp >= s_xpForLevel[level + 1]) level++;
            return level;
        }

        public static int KamaCost(int level)
        {
            return s_xpKamaCost[Math.Max(0, Math.Min(level, s_xpKamaCost.Length - 1))];
        }

        public static int Xp(Account account, uint card)
        {
            uint xp;
            return account.EvolutiveCardsXp.TryGetValue(card, out xp) ? (int)xp : 0;
        }

        /// <summary>The account has experience on the card or owns the trading card of one of its levels.</summary>
        public static bool Owns(Account account, uint card, List<GameData.EvolutiveLevel> levels)
        {
            return account.EvolutiveCardsXp.ContainsKey(card) || levels.Any(l => account.Cards.TryGetValue(l.TradingCard, out int owned) && owned > 0);
        }

        /// <summary>The levels above the former experience's up to the new one's (none when it goes down).</summary>
        public static IEnumerable<GameData.EvolutiveLevel> LevelsReached(List<GameData.EvolutiveLevel> levels, int formerXp, int xp)
        {
            return levels.Skip(LevelAt(formerXp) + 1).Take(Math.Max(0, LevelAt(xp) - LevelAt(formerXp)));
        }

        /// <summary>
        /// Sets the account's experience on cards (card id -> experience, kept within the scale). Each level reached
        /// gives its trading card (one copy, when the account has none) and its offerings; they are sent before the
        /// experience, from which the client shows the level rewards. usedCards: the trading cards played in a match.
        /// </summary>
        public static void SetXp(ClientSession session, GameData data, IDictionary<uint, int> xps, IEnumerable<uint> usedCards, CommonMessages.ServiceId serviceId)
        {
            Account account = session.Account;
            lock (account)
            {
                var given = new Dictionary<uint, int>();
                foreach (var card in xps)
                {
                    int xp = Math.Max(0, Math.Min(card.Value, s_xpForLevel[MaxLevel]));
                    foreach (GameData.EvolutiveLevel level in LevelsReached(data.EvolutiveCards[card.Key], Xp(account, card.Key), xp))
                    {
                        if (!account.Cards.TryGetValue(level.TradingCard, out int owned) || owned == 0) given[level.TradingCard] = account.Cards[level.TradingCard] = 1;
                        foreach (uint offering in level.Offerings) OfferingsService.Obtain(session, offering, serviceId, data);
                    }
                    account.EvolutiveCardsXp[card.Key] = (uint)xp;
                }
                if (given.Count > 0) session.Send(ProfileService.Cards(given, true), serviceId);
                session.Send(ProfileService.EvolutiveCards(account, false, usedCards), serviceId);
            }
        }
    }
}
