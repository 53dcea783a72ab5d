/*
 * Integer grid position whose fields are readonly, so a value never changes after construction.
 * Equality and hashing compare x and y, so two separate instances with the same numbers are equal.
 * It also offers vector-style addition and subtraction, a test for the four orthogonal neighbours,
 * and From, which copies X and Y out of a CellCoord.
 */
using System;
using Pelnerix.Core;

public class Coords : IEquatable<Coords>
{
    public readonly int x; //Lint:ignore dataprop_camelcase
    public readonly int y; //Lint:ignore dataprop_camelcase

    public Coords(int x, int y)
    {
        this.x = x;
        this.y = y;
    }

    public override bool Equals(object obj)
    {
        if (ReferenceEquals(null, obj)) return false;
        if (ReferenceEquals(this, obj)) return true;
        // Comparing exact runtime types means a derived instance never equals a plain Coords with
        // the same numbers.
        if (obj.GetType() != GetType()) return false;
        return Equals((Coords) obj);
    }

    public bool Equals(Coords other)
    {
        return x == other.x && y == other.y;
    }

    /// <summary>
    /// The == and != operators go through the static object.Equals, which handles a null on either
    /// side before the typed Equals runs.
    /// </summary>
    public static bool operator ==(Coords left, Coords right)
    {
        return Equals(left, right);
    }

    public static bool operator !=(Coords left, Coords right)
    {
        return !Equals(left, right);
    }

    public override int GetHashCode()
    {
        // Multiplying x by 397 before the XOR keeps mirrored pairs apart. For example, (2,3) gives
        // 794 ^ 3 = 793, while (3,2) gives 1191 ^ 2 = 1189.
        return (x * 397) ^ y;
    }

    /// <summary>
    /// Returns true only for orthogonal neighbours exactly one step away. For example, (1,1) is
    /// adjacent to (1,2), but not to (2,2), which is diagonal, and not to (1,1) itself.
    /// </summary>
    public bool IsAdjacent(Coords other)
    {
        if (x == other.x)
            return Math.Abs(y - other.y) == 1;
        if (y == other.y)
            return Math.Abs(x - other.x) == 1;
        return false;
    }


    public override string ToString()
    {
        return string.Format("x: {0}, y: {1}", x, y);
    }

    public static Coords operator +(Coords c1, Coords c2)
    {
        return new Coords(c1.x + c2.x, c1.y + c2.y);
    }

    public static Coords operator -(Coords c1, Coords c2)
    {
        return new Coords(c1.x - c2.x, c1.y - c2.y);
    }

    public Coords Copy()
    {
        return new Coords(x, y);
    }

    public static Coords From(Pelnerix.OMG.Games.Common.CellCoord coord)
    {
        return new Coords(coord.X, coord.Y);
    }
}
