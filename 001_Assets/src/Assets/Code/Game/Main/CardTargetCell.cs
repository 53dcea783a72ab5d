/*
 * Represents one board cell as a card target, identified only by its coordinates. The flag
 * properties return constants, so a cell always reports itself as a playable cell and never as a
 * god or deck target. ToProto turns the cell into a network Location of type CELL that carries the
 * x and y coordinates. Equality and hashing both go through the stored coordinates.
 */
using System;

using static Pelnerix.OMG.Games.Common;

using Assets.Code.Core;

namespace Assets.Code.Game.Main
{
    public class CardTargetCell : IEquatable<CardTargetLocation>, CardTargetLocation, CardTargetLocationPlayable
    {
        private readonly Coords m_coords;

        public CardTargetCell(Coords coords)
        {
            m_coords = coords;
        }

        public Boolean IsCell
        {
            get
            {
                return true;
            }
        }

        public Boolean IsRow
        {
            get
            {
                return true;
            }
        }

        public Boolean IsGod
        {
            get
            {
                return false;
            }
        }

        public Boolean IsDeck
        {
            get
            {
                return false;
            }
        }

        public Boolean IsPlayable
        {
            get
            {
                return true;
            }
        }

        public Coords Coords
        {
            get
            {
                return m_coords;
            }
        }

        public Pelnerix.OMG.Games.Common.Location ToProto()
        {
            return Pelnerix.OMG.Games.Common.Location.CreateBuilder()
                .SetLocType(Location.Types.LocationType.CELL)
                .SetCell(CellCoord.CreateBuilder().SetX(Coords.x).SetY(Coords.y))
                .Build();
        }

        public override int GetHashCode()
        {
            // Null coordinates hash to 0, which fits Equals treating two cells with null
            // coordinates as equal.
            return m_coords != null ? m_coords.GetHashCode() : 0;
        }

        public override Boolean Equals(Object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The runtime types must match exactly, so an instance of a derived type never equals
            // a plain cell through this overload.
            if (obj.GetType() != GetType()) return false;
            return Equals((CardTargetLocation)(CardTargetCell)obj);
        }

        public Boolean Equals(CardTargetLocation other)
        {
            if (other == null) return false;
            if (!other.IsCell) return false;
            // The static object.Equals compares null coordinates without a NullReferenceException.
            // The cast expects any location that reports IsCell to be a CardTargetCell.
            return Equals(m_coords, ((CardTargetCell)other).m_coords);
        }

        public override String ToString()
        {
            return string.Format("cell: {0}", m_coords);
        }
    }
}
