/*
 * Holds a position, a rotation and a scale as one immutable value, with an identity value and a
 * part-by-part inverse.
 */
using UnityEngine;

/// <summary>
/// Position, rotation and scale, allow them to be read and write at the same time.
/// </summary>
public struct PosRotScale
{
    public readonly Vector3 Position;
    public readonly Quaternion Rotation;
    public readonly Vector3 Scale;

    public PosRotScale(Vector3 position, Quaternion rotation, Vector3 scale)
    {
        Position = position;
        Rotation = rotation;
        Scale = scale;
    }

    public static PosRotScale Identity = new PosRotScale(Vector3.zero, Quaternion.identity, Vector3.one);

    private static Vector3 Inverse(Vector3 v)
    {
        // A zero-length scale gives infinity on every axis. A scale with only one zero axis, such
        // as (2,0,1), passes this check and gives (0.5, Infinity, 1).
        if (Mathf.Approximately(v.sqrMagnitude, 0f))
        {
            return new Vector3(float.PositiveInfinity, float.PositiveInfinity, float.PositiveInfinity);
        }

        return new Vector3(1f / v.x, 1f / v.y, 1f / v.z);
    }

    public PosRotScale Inverse()
    {
        // Inverts each part on its own. The position is only negated; the inverse rotation and
        // scale are not applied to it.
        return new PosRotScale(-Position, Quaternion.Inverse(Rotation), Inverse(Scale));
    }
}
