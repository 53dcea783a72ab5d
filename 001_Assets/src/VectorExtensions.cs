using UnityEngine;

/// <summary>
/// Copies of vectors with one part changed, and part-by-part arithmetic.
/// </summary>
public static class VectorExtensions
{
    public static Vector3 WithX(this Vector3 v, float x) { return new Vector3(x, v.y, v.z); }

    public static Vector3 WithY(this Vector3 v, float y) { return new Vector3(v.x, y, v.z); }

    public static Vector3 WithZ(this Vector3 v, float z) { return new Vector3(v.x, v.y, z); }

    public static Vector2 WithX(this Vector2 v, float x) { return new Vector2(x, v.y); }

    public static Vector2 WithY(this Vector2 v, float y) { return new Vector2(v.x, y); }

    /// <summary>
    /// Part-by-part product.
    /// </summary>
    public static Vector3 MulBy(this Vector3 v, Vector3 other) { return new Vector3(v.x * other.x, v.y * other.y, v.z * other.z); }

    public static Vector2 MulBy(this Vector2 v, Vector2 other) { return new Vector2(v.x * other.x, v.y * other.y); }

    /// <summary>
    /// Part-by-part quotient.
    /// </summary>
    public static Vector3 DivBy(this Vector3 v, Vector3 other) { return new Vector3(v.x / other.x, v.y / other.y, v.z / other.z); }

    public static Vector2 DivBy(this Vector2 v, Vector2 other) { return new Vector2(v.x / other.x, v.y / other.y); }

    /// <summary>
    /// The vector with x held between min and max.
    /// </summary>
    public static Vector3 ClampX(this Vector3 v, float min, float max) { return new Vector3(Mathf.Clamp(v.x, min, max), v.y, v.z); }

    /// <summary>
    /// Both parts rounded up to whole numbers.
    /// </summary>
    public static Vector2 Ceil(this Vector2 v) { return new Vector2(Mathf.Ceil(v.x), Mathf.Ceil(v.y)); }

    /// <summary>
    /// Board cell to iso position: x and y of the cell, z 0.
    /// </summary>
    public static Vector3 ToVector(this Coords coords) { return new Vector3(coords.x, coords.y, 0f); }

    /// <summary>
    /// Iso position to the board cell it falls in (x and y rounded to the nearest whole number).
    /// </summary>
    public static Coords ToCoords(this Vector3 v) { return new Coords(Mathf.RoundToInt(v.x), Mathf.RoundToInt(v.y)); }
}
