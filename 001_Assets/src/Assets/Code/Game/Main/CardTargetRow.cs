/*
 * Represents a board row, known only by its index, as a playable target location. ToProto sends it
 * as a ROW location carrying that index, and equality and hashing both rest on the index alone.
 */
using System;

namespace Assets.Code.Game.Main
{
    public class CardTargetRow : IEquatable<CardTargetLocation>, CardTargetLocation, CardTargetLocationPlayable
    {
        private readonly int m_rowIndex;

        public CardTargetRow(int rowIndex)
        {
            m_rowIndex = rowIndex;
        }

        #region Flags

        public bool IsCell => false;

        public bool IsRow => true;

        public bool IsGod => false;

        public bool IsDeck => false;

        public bool IsPlayable => true;

        #endregion //Flags

        public int RowIndex => m_rowIndex;

        public Pelnerix.OMG.Games.Common.Location ToProto()
        {
            return Pelnerix.OMG.Games.Common.Location.CreateBuilder()
                .SetLocType(Pelnerix.OMG.Games.Common.Location.Types.LocationType.ROW)
                .SetRowIndex(m_rowIndex)
                .Build();
        }

        public override int GetHashCode()
        {
            // The index itself serves as the hash, so row 3 hashes to 3 and equal rows always hash
            // alike.
            return m_rowIndex;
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
            if (!other.IsRow) return false;
            // The static object.Equals boxes both ints and compares their values, so two separate
            // instances for row 2 are equal.
            return Equals(m_rowIndex, ((CardTargetRow)other).m_rowIndex);
        }

        public override string ToString()
        {
            return string.Format("row: {0}", m_rowIndex);
        }
    }
}
