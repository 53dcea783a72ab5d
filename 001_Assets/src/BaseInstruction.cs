using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Code.Core.Graphics;
using UnityEngine;

/// <summary>
/// One step of a script sequence. On reconnection a step plays nothing unless it rebuilds state.
/// </summary>
public abstract class BaseInstruction
{
	public abstract IEnumerator Execute(ScriptSequenceInstance sequence);

	public virtual IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
	{
		yield break;
	}
}

/// <summary>
/// Plays an animation on an animated object, waits for its end unless it loops, then runs the end
/// action (by default, back to idle when asked).
/// </summary>
public abstract class InstructionBaseAnimation : BaseInstruction
{
	private bool m_returnToIdleOnEnd;

	protected abstract AnimatedObject GetAnimatedObject(ScriptSequenceInstance sequence);

	protected abstract string GetAnimation(ScriptSequenceInstance sequence, AnimatedObject animatedObject, out bool loop, out bool returnToIdle);

	protected virtual Func<bool> GetEndAction(AnimatedObject animatedObject)
	{
		return m_returnToIdleOnEnd ? (Func<bool>)animatedObject.StartIdle : null;
	}

	public override IEnumerator Execute(ScriptSequenceInstance sequence)
	{
		AnimatedObject animatedObject = GetAnimatedObject(sequence);
		if (null == animatedObject)
		{
			yield break;
		}

		bool loop;
		bool returnToIdle;
		string animation = GetAnimation(sequence, animatedObject, out loop, out returnToIdle);
		yield return PlayAnimation(animatedObject, animation, loop, returnToIdle);
	}

	protected IEnumerator PlayAnimation(AnimatedObject animatedObject, string animation, bool loop, bool returnToIdle)
	{
		if (string.IsNullOrEmpty(animation) || !animatedObject.StartAnim(animation, loop))
		{
			yield break;
		}

		if (loop)
		{
			yield break;
		}

		while (animatedObject.IsCurrentAnimationNamed(animation) && !animatedObject.CurrentAnimationIsComplete())
		{
			yield return null;
		}

		m_returnToIdleOnEnd = returnToIdle;
		Func<bool> endAction = GetEndAction(animatedObject);
		if (null != endAction)
		{
			endAction();
		}
	}
}

/// <summary>
/// An instruction that depends on conditions over the running sequence.
/// </summary>
public abstract class ConditionalInstruction : BaseInstruction
{
	protected List<Predicate<ScriptSequenceInstance>> m_conditions = new List<Predicate<ScriptSequenceInstance>>();

	public List<Predicate<ScriptSequenceInstance>> Conditions { get { return m_conditions; } set { m_conditions = value; } }

	protected bool CheckConditions(ScriptSequenceInstance sequence)
	{
		for (int i = 0; i < m_conditions.Count; ++i)
		{
			if (!m_conditions[i](sequence))
			{
				return false;
			}
		}
		return true;
	}
}

/// <summary>
/// A float read when the instruction runs.
/// </summary>
public abstract class DynamicFloat
{
	public abstract float GetValue(ScriptSequence sequence);
}

public class DynamicFloatValue : DynamicFloat
{
	protected float m_value;

	public float Value { get { return m_value; } set { m_value = value; } }

	public override float GetValue(ScriptSequence sequence)
	{
		return m_value;
	}
}

/// <summary>
/// A float constant of the running sequence, by name.
/// </summary>
public class DynamicFloatConstant : DynamicFloat
{
	protected string m_name;

	public string Name { get { return m_name; } set { m_name = value; } }

	public override float GetValue(ScriptSequence sequence)
	{
		return sequence.GetFloat(m_name);
	}
}

/// <summary>
/// A string read when the instruction runs.
/// </summary>
public abstract class DynamicString
{
	public abstract string GetValue(ScriptSequence sequence);
}

public class DynamicStringValue : DynamicString
{
	protected string m_value;

	public string Value { get { return m_value; } set { m_value = value; } }

	public override string GetValue(ScriptSequence sequence)
	{
		return m_value;
	}
}

/// <summary>
/// A string constant of the running sequence, by name.
/// </summary>
public class DynamicStringConstant : DynamicString
{
	protected string m_name;

	public string Name { get { return m_name; } set { m_name = value; } }

	public override string GetValue(ScriptSequence sequence)
	{
		return sequence.GetString(m_name);
	}
}

/// <summary>
/// Named constants a script sequence holds.
/// </summary>
[Serializable]
public class FloatConstant
{
	public string Name;
	public float Value;
}

[Serializable]
public class StringConstant
{
	public string Name;
	public string Value;
}

[Serializable]
public class GameObjectConstant
{
	public string Name;
	public GameObject Value;
}

[Serializable]
public class ScriptSequenceConstant
{
	public string Name;
	public ScriptSequence Value;
}

public enum EditionHideComparator
{
	ALWAYS,
	EQUAL,
	NOTEQUAL,
	BITWISE_AND,
	BITWISE_NOT,
}
