using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Compares the two enumerables element by element; when one is a prefix of the other, the shorter comes first.
/// </summary>
/// <typeparam name="T"> type of element of the enumerables </typeparam>
public class EnumerableComparer<T> : IComparer<IEnumerable<T>>
{
    private IComparer<T> comp;

    public EnumerableComparer()
    {
        comp = Comparer<T>.Default;
    }

    public EnumerableComparer(IComparer<T> comparer)
    {
        comp = comparer;
    }

    /// <summary>
    /// Both sequences are walked once in step and the walk stops at the first difference. A null
    /// sequence throws. Example: {1,2} vs {1,2,3} gives -1, and {1,3} vs {1,2,5} gives 1.
    /// </summary>
    public int Compare(IEnumerable<T> x, IEnumerable<T> y)
    {
        using (var e1 = x.GetEnumerator())
        using (var e2 = y.GetEnumerator())
        {
            while (true)
            {
                bool b1 = e1.MoveNext();
                bool b2 = e2.MoveNext();
                // Ending together means equal, including two empty sequences.
                if (!b1 && !b2)
                {
                    return 0;
                }
                if (!b1)
                {
                    return -1;
                }
                if (!b2)
                {
                    return 1;
                }
                int cmp = comp.Compare(e1.Current, e2.Current);
                if (cmp != 0)
                {
                    return cmp;
                }
            }
        }
    }
}
