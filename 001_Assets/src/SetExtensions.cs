using System.Collections.Generic;

/// <summary>
/// Set operations callable with an explicit element type.
/// </summary>
public static class SetExtensions
{
    /// <summary>
    /// True when the set and other share at least one element.
    /// </summary>
    public static bool Overlaps<T>(this ISet<T> set, IEnumerable<T> other)
    {
        return set.Overlaps(other);
    }
}
