/*
 * Describes one card pile of one fight side as a target location; it is never playable and answers
 * true only to IsDeck. Two instances are equal when both the side and the pile type match, and the
 * hash is built from the same two values, so equal decks always hash alike.
 */
using System;

namespace Assets.Code.Game.Main
{
    public class CardTargetDeck : IEquatable<CardTargetLocation>, CardTargetLocation
    {
        private readonly FightSide m_fightSide;
        private readonly BoardPile.PileType m_pileType;

        public CardTargetDeck(FightSide fightSide, BoardPile.PileType pileType)
        {
            m_fightSide = fightSide;
            m_pileType = pileType;
        }

        #region Flags

        public bool IsCell => false;

        public bool IsRow => false;

        public bool IsGod => false;

        public bool IsDeck => true;

        public bool IsPlayable => false;

        #endregion //Flags

        public FightSide FightSide => m_fightSide;

        public BoardPile.PileType Type => m_pileType;

        public override int GetHashCode()
        {
            // The side hash is shifted left two bits and then OR'd with the pile type hash; for
            // hashes 1 and 2 this gives (1 << 2) | 2 = 6.
            return m_fightSide.GetHashCode() << 2 | m_pileType.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((CardTargetLocation)obj);
        }

        public bool Equals(CardTargetLocation other)
        {
            if (other == null) return false;
            if (!other.IsDeck) return false;
            CardTargetDeck otherDeck = (CardTargetDeck)other;
            return m_fightSide == otherDeck.m_fightSide && m_pileType == otherDeck.m_pileType;
        }

        public override string ToString()
        {
            return string.Format("deck: type: {0}, side: {1}", m_pileType, m_fightSide);
        }
    }
}
