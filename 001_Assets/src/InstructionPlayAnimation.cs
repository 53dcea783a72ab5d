/*
 * Plays a named animation on an object chosen through a configurable target, with loop and
 * return-to-idle flags set in the editor. It overrides two hooks of InstructionBaseAnimation:
 * GetAnimatedObject picks what to animate, and GetAnimation supplies the animation name and the
 * two flags.
 */
using Assets.Code.Core.Graphics;
using UnityEngine;

[EditionName("Play Animation")]
public class InstructionPlayAnimation : InstructionBaseAnimation
{
	protected bool m_loop;

	protected DynamicString m_anim = new DynamicStringValue();

	protected bool m_returnToIdle = true;

	protected BaseTarget m_target = new TargetScriptContext();


	public DynamicString Anim
	{
		get
		{
			return this.m_anim;
		}
		set
		{
			this.m_anim = value;
		}
	}


	public bool Loop
	{
		get
		{
			return this.m_loop;
		}
		set
		{
			this.m_loop = value;
		}
	}


	public bool ReturnToIdle
	{
		get
		{
			return this.m_returnToIdle;
		}
		set
		{
			this.m_returnToIdle = value;
		}
	}


	public BaseTarget Target
	{
		get
		{
			return this.m_target;
		}
		set
		{
			this.m_target = value;
		}
	}


	// Protected Functions

	protected override AnimatedObject GetAnimatedObject(ScriptSequenceInstance sequence)
	{
		IScriptContext context = null;

		// A target with its own context lookup must find a context. Any other target is handed the
		// first context that offers a target.
		if (this.m_target is IBaseTargetWithContext)
		{
			context = ((IBaseTargetWithContext)this.m_target).GetContext(sequence);

			if (null == context)
			{
				Debug.LogWarning("InstructionPlayAnimation: Could not find target context in sequence named '" + sequence.data.name + "'.");
				return null;
			}
		}
		else
		{
			context = sequence.GetFirstContext<IScriptContextWithTarget>();
		}

		// Only a target that maps a context to an object can yield something to animate. The
		// result is null when that object is not an AnimatedObject.
		if (!(this.m_target is IBaseTargetWithTarget))
		{
			Debug.LogWarning("InstructionPlayAnimation: Target doesn't handle targets in sequence named '" + sequence.data.name + "'.");
			return null;
		}

		return ((IBaseTargetWithTarget)this.m_target).GetTarget(context) as AnimatedObject;
	}


	protected override string GetAnimation(ScriptSequenceInstance sequence, AnimatedObject animatedObject, out bool loop, out bool returnToIdle)
	{
		loop = this.m_loop;
		returnToIdle = this.m_returnToIdle;

		// The name is resolved against each sequence, so a dynamic value can differ between runs.
		return this.m_anim.GetValue(sequence);
	}
}
