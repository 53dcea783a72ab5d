using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Dictionary kept by the engine's serializer as two lists in step: m_keys[i] maps to m_values[i].
/// </summary>
[Serializable]
public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, ISerializationCallbackReceiver
{
	[SerializeField]
	private List<TKey> m_keys = new List<TKey>();

	[SerializeField]
	private List<TValue> m_values = new List<TValue>();

	public void OnBeforeSerialize()
	{
		m_keys.Clear();
		m_values.Clear();
		foreach (KeyValuePair<TKey, TValue> pair in this)
		{
			m_keys.Add(pair.Key);
			m_values.Add(pair.Value);
		}
	}

	/// <summary>
	/// A key repeated in the lists keeps its last value.
	/// </summary>
	public void OnAfterDeserialize()
	{
		Clear();
		int count = Math.Min(m_keys.Count, m_values.Count);
		for (int i = 0; i < count; ++i)
		{
			this[m_keys[i]] = m_values[i];
		}
	}
}
