using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Assets.Code.Core.Extensions
{
	/// <summary>
	/// Helpers on dictionaries, lists and sequences.
	/// </summary>
	public static class CollectionExtensions
	{
		/// <summary>
		/// The value stored under the key, or defaultValue when the key is absent.
		/// </summary>
		public static TValue GetIfExists<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue defaultValue = default(TValue))
		{
			TValue value;
			return dictionary.TryGetValue(key, out value) ? value : defaultValue;
		}

		/// <summary>
		/// Adds delta to the count stored under the key; a key not present yet is stored with
		/// initialValue instead.
		/// </summary>
		public static void AdjustOrPut<TKey>(this IDictionary<TKey, int> dictionary, TKey key, int delta = 1, int initialValue = 1)
		{
			int value;
			if (dictionary.TryGetValue(key, out value))
			{
				dictionary[key] = value + delta;
			}
			else
			{
				dictionary[key] = initialValue;
			}
		}

		/// <summary>
		/// Stores the value under the key, replacing any previous one.
		/// </summary>
		public static void Set<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
		{
			dictionary[key] = value;
		}

		public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
		{
			foreach (T item in source)
			{
				action(item);
			}
		}

		/// <summary>
		/// Index of the first element matching the predicate, -1 if none does.
		/// </summary>
		public static int FirstIndexOf<T>(this IList<T> list, Func<T, bool> predicate)
		{
			for (int i = 0; i < list.Count; i++)
			{
				if (predicate(list[i]))
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Removes the first element matching the predicate; false when none does.
		/// </summary>
		public static bool RemoveFirst<T>(this IList<T> list, Func<T, bool> predicate)
		{
			int index = list.FirstIndexOf(predicate);
			if (index < 0)
			{
				return false;
			}
			list.RemoveAt(index);
			return true;
		}

		/// <summary>
		/// Removes every element matching the predicate and returns how many went.
		/// </summary>
		public static int RemoveAll<T>(this IList<T> list, Func<T, bool> predicate)
		{
			int removed = 0;
			for (int i = list.Count - 1; i >= 0; i--)
			{
				if (predicate(list[i]))
				{
					list.RemoveAt(i);
					removed++;
				}
			}
			return removed;
		}

		/// <summary>
		/// Removes the last element; the list must not be empty.
		/// </summary>
		public static void RemoveLast<T>(this IList<T> list)
		{
			list.RemoveAt(list.Count - 1);
		}

		public static void AddRepeated<T>(this ICollection<T> collection, T item, int count)
		{
			for (int i = 0; i < count; i++)
			{
				collection.Add(item);
			}
		}

		/// <summary>
		/// A sequence holding only this item.
		/// </summary>
		public static IEnumerable<T> Yield<T>(this T item)
		{
			yield return item;
		}

		/// <summary>
		/// A new list holding only this item.
		/// </summary>
		public static List<T> Single<T>(this T item)
		{
			return Lists.Single(item);
		}

		/// <summary>
		/// Orders by the key as a person would: runs of digits compare by their number, so "cmd2"
		/// comes before "cmd10"; the rest compares without case.
		/// </summary>
		public static IOrderedEnumerable<T> NaturalOrder<T>(this IEnumerable<T> source, Func<T, string> keySelector)
		{
			return source.OrderBy(keySelector, NaturalComparer.Instance);
		}

		public static TEnum Parse<TEnum>(this string value) where TEnum : struct
		{
			return Enums.Parse<TEnum>(value);
		}

		private class NaturalComparer : IComparer<string>
		{
			public static readonly NaturalComparer Instance = new NaturalComparer();

			private static readonly Regex Chunks = new Regex(@"\d+|\D+");

			public int Compare(string x, string y)
			{
				if (ReferenceEquals(x, y)) return 0;
				if (x == null) return -1;
				if (y == null) return 1;

				MatchCollection a = Chunks.Matches(x);
				MatchCollection b = Chunks.Matches(y);
				for (int i = 0; i < a.Count && i < b.Count; i++)
				{
					string ca = a[i].Value;
					string cb = b[i].Value;
					int result;
					if (char.IsDigit(ca[0]) && char.IsDigit(cb[0]))
					{
						string ta = ca.TrimStart('0');
						string tb = cb.TrimStart('0');
						result = ta.Length != tb.Length ? ta.Length.CompareTo(tb.Length) : string.CompareOrdinal(ta, tb);
					}
					else
					{
						result = string.Compare(ca, cb, StringComparison.OrdinalIgnoreCase);
					}
					if (result != 0)
					{
						return result;
					}
				}
				return a.Count.CompareTo(b.Count);
			}
		}
	}
}
