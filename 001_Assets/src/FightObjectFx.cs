using System;
using System.Collections.Generic;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

/// <summary>
/// Key under which an effect is attached to a fight object, so that it can be removed later.
/// </summary>
public struct FxKey : IEquatable<FxKey>
{
	private readonly string m_value;

	public FxKey(string value)
	{
		m_value = value ?? string.Empty;
	}

	public string Value
	{
		get { return m_value ?? string.Empty; }
	}

	public bool Equals(FxKey other)
	{
		return Value == other.Value;
	}

	public override bool Equals(object other)
	{
		return other is FxKey && Equals((FxKey)other);
	}

	public override int GetHashCode()
	{
		return Value.GetHashCode();
	}

	public override string ToString()
	{
		return Value;
	}
}

/// <summary>
/// An fx key worked out when the instruction runs.
/// </summary>
public abstract class DynamicFxKey
{
	public abstract FxKey GetValue(ScriptSequenceInstance sequence);
}

/// <summary>
/// The key of the summon property applied or removed by the event that started the script.
/// </summary>
public class FxKeySummonProperty : DynamicFxKey
{
	public override FxKey GetValue(ScriptSequenceInstance sequence)
	{
		for (ScriptContext c = sequence.context; c != null; c = c.parent)
		{
			var applied = c.trigger as PropertyAppliedEvent;
			if (null != applied)
			{
				return new FxKey("SummonProperty." + (com.pelnerix.omg.data.SummonProperty)applied.Property);
			}
			var unapplied = c.trigger as PropertyUnappliedEvent;
			if (null != unapplied)
			{
				return new FxKey("SummonProperty." + (com.pelnerix.omg.data.SummonProperty)unapplied.Property);
			}
		}
		return new FxKey(string.Empty);
	}
}

/// <summary>
/// An effect prefab attached to a fight object while its cause lasts.
/// </summary>
public class FightObjectFx : MonoBehaviour
{
}

/// <summary>
/// The effects attached to a fight object, by key: attaching under a key replaces what it held.
/// </summary>
public class FightObjectFxHandler
{
	private readonly Transform m_parent;
	private readonly Dictionary<FxKey, FightObjectFx> m_fxs = new Dictionary<FxKey, FightObjectFx>();

	public FightObjectFxHandler(Transform parent)
	{
		m_parent = parent;
	}

	public void AttachFx(FxKey key, FightObjectFx fx)
	{
		RemoveFx(key);
		FightObjectFx instance = UnityEngine.Object.Instantiate(fx);
		instance.transform.SetParent(m_parent, false);
		m_fxs[key] = instance;
	}

	public void RemoveFx(FxKey key)
	{
		FightObjectFx instance;
		if (m_fxs.TryGetValue(key, out instance))
		{
			m_fxs.Remove(key);
			UnityEngine.Object.Destroy(instance.gameObject);
		}
	}
}
