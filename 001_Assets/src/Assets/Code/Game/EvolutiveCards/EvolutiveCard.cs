using System;
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;

namespace Assets.Code.Game.EvolutiveCards
{
    /// <summary>
    /// The player's progress on one evolutive card: its xp and the level that xp gives. Never
    /// changed in place: a new xp makes a new instance.
    /// </summary>
    public class EvolutiveCard
    {
        public readonly EvolutiveCardId m_id;
        public readonly int m_xp;
        public readonly int m_level;

        public EvolutiveCard(EvolutiveCardId id, int xp)
        {
            m_id = id;
            m_xp = xp;
            m_level = EvolutiveCardsHelper.GetLevelAtXp(xp);
        }

        /// <summary>
        /// The card's game data; null when the id is unknown.
        /// </summary>
        public EvolutiveCardAsset Data
        {
            get { return GameSingleton.Instance.GetEvolutiveCard(m_id); }
        }

        public bool IsMaxLevel()
        {
            return m_level >= EvolutiveCardsHelper.MAX_LEVEL;
        }

        /// <summary>
        /// The xp at which the next level starts; at the max level, the xp of the max level.
        /// </summary>
        public int GetXpForNextLevel()
        {
            return EvolutiveCardsHelper.GetXpForLevel(Math.Min(m_level + 1, EvolutiveCardsHelper.MAX_LEVEL));
        }

        /// <summary>
        /// The offerings of every level reached so far.
        /// </summary>
        public IEnumerable<OfferingId> GetUnlockedOfferingIds()
        {
            EvolutiveCardAsset asset = Data;
            if (asset == null || asset.Data == null)
            {
                return Enumerable.Empty<OfferingId>();
            }
            return asset.Data.Levels.Take(m_level + 1).SelectMany(level => level.Offerings);
        }

        public static IEnumerable<EvolutiveCard> From(EvolutiveCardsXpEvent evt)
        {
            return evt.CardXpList.Select(c => new EvolutiveCard((EvolutiveCardId)c.EvolutiveCardId, (int)c.Xp));
        }
    }
}
