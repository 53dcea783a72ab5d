// Plain stand-in for the game's server, written for this project (not the real server): the
// evolutive cards in a match: a summoned evolutive card of a player gains experience (the
// EVOLUTIVE_CARD_XP_GAINED game event), which the account gets at the end of the match, with the
// cards played, before the client's end screens.
using System.Collections.Generic;
using System.Linq;
using Pelnerix.OMG.Games;
using EventType = Pelnerix.OMG.Games.Events.GameEventData.Types.EventType;
using GameEventData = Pelnerix.OMG.Games.Events.GameEventData;

namespace Pelnerix.ServerStandIn
{
    public sealed partial class Match
    {
        /// <summary>The experience an evolutive card gains each time it is summoned.</summary>
        public const int EvolutiveXpPerSummon = 50;

        /// <summary>Side index -> evolutive card id -> experience gained in the match.</summary>
        private readonly Dictionary<int, Dictionary<uint, int>> m_evolutiveXp = new Dictionary<int, Dictionary<uint, int>>();
        /// <summary>Side index -> the evolutive cards' trading cards it played.</summary>
        private readonly Dictionary<int, HashSet<uint>> m_evolutiveCardsPlayed = new Dictionary<int, HashSet<uint>>();

        /// <summary>A player's summon of an evolutive card's trading card gains experience.</summary>
        private void EvolutiveXpGained(Side side, BoardObject summon, List<GameEventData.Builder> events)
        {
            if (side.IsStandIn) return;
            foreach (var card in m_service.Data.EvolutiveCards.Where(c => c.Value.Any(l => l.TradingCard == summon.TradingCardId)))
            {
                if (!m_evolutiveXp.ContainsKey(side.Index)) m_evolutiveXp[side.Index] = new Dictionary<uint, int>();
                if (!m_evolutiveCardsPlayed.ContainsKey(side.Index)) m_evolutiveCardsPlayed[side.Index] = new HashSet<uint>();
                m_evolutiveXp[side.Index][card.Key] = (m_evolutiveXp[side.Index].TryGetValue(card.Key, out int xp) ? xp : 0) + EvolutiveXpPerSummon;
                m_evolutiveCardsPlayed[side.Index].Add(summon.TradingCardId);
                events.Add(GameEventData.CreateBuilder().SetEventType(EventType.EVOLUTIVE_CARD_XP_GAINED)
                    .SetInt1(summon.Id).SetInt2(EvolutiveXpPerSummon).SetUint1(card.Key)
                    .SetRelatedCardInstance(summon.Card).SetRelatedTradingCardId((int)summon.TradingCardId));
            }
        }

        /// <summary>Whether the side's evolutive cards gained experience (the client then waits for it).</summary>
        private bool GainedEvolutiveXp(Side side)
        {
            return m_evolutiveXp.ContainsKey(side.Index);
        }

        /// <summary>Adds the experience gained to the side's account and sends it, with the cards played.</summary>
        private void SendEvolutiveXp(Side side)
        {
            Dictionary<uint, int> gained;
            if (!m_evolutiveXp.TryGetValue(side.Index, out gained)) return;
            lock (side.Account)
                EvolutiveCards.SetXp(side.Session, m_service.Data, gained.ToDictionary(c => c.Key, c => EvolutiveCards.Xp(side.Account, c.Key) + c.Value),
                    m_evolutiveCardsPlayed[side.Index], MatchService.Service);
        }
    }
}
