using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Ways to run a coroutine's steps.
/// </summary>
public static class CoroutineExtensions
{
    /// <summary>
    /// Runs the coroutine to its end at once, in this call: a step that yields another
    /// IEnumerator runs that one to its end first; any other yielded value is passed over.
    /// </summary>
    public static void InvokeRecursively(this IEnumerator enumerator)
    {
        while (enumerator.MoveNext())
        {
            IEnumerator nested = enumerator.Current as IEnumerator;
            if (nested != null)
            {
                nested.InvokeRecursively();
            }
        }
    }

    /// <summary>
    /// The same steps, but an exception thrown by a step (or by a nested IEnumerator) is logged
    /// and ends that coroutine instead of reaching the one waiting for it.
    /// </summary>
    public static IEnumerator SafeExecute(this IEnumerator enumerator)
    {
        while (true)
        {
            object current;
            try
            {
                if (!enumerator.MoveNext())
                {
                    yield break;
                }
                current = enumerator.Current;
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                yield break;
            }

            IEnumerator nested = current as IEnumerator;
            yield return nested != null ? nested.SafeExecute() : current;
        }
    }
}
