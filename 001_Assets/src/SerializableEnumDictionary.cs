using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A dictionary keyed by an enum that the engine can serialize: its entries are kept as a list of
/// pairs, looked up with the given key comparer. A missing key gives the value type's default.
/// </summary>
[Serializable]
public class SerializableEnumDictionary<TKey, TComparer, TValue> where TComparer : IEqualityComparer<TKey>, new()
{
	[Serializable]
	public class Entry
	{
		public TKey key;
		public TValue value;
	}

	[SerializeField]
	protected List<Entry> m_entries = new List<Entry>();

	[NonSerialized]
	protected Dictionary<TKey, TValue> m_lookup;

	public TValue Get(TKey key)
	{
		if (null == m_lookup || m_lookup.Count != m_entries.Count)
		{
			m_lookup = new Dictionary<TKey, TValue>(new TComparer());
			foreach (Entry entry in m_entries)
			{
				m_lookup[entry.key] = entry.value;
			}
		}

		TValue value;
		return m_lookup.TryGetValue(key, out value) ? value : default(TValue);
	}
}

/// <summary>
/// The same dictionary for values that are objects (null when missing).
/// </summary>
[Serializable]
public class SerializableEnumDictionaryClass<TKey, TComparer, TValue> : SerializableEnumDictionary<TKey, TComparer, TValue>
	where TComparer : IEqualityComparer<TKey>, new()
	where TValue : class
{
}
