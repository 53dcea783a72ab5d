/*
 * Attaches a prefab's FightObjectFx component to a target object under a key, instead of placing
 * the prefab in the scene itself. Execute validates the target kind, the prefab name, the prefab
 * lookup and the component. It then resolves the receiving WithFxHandler through GetTarget and the
 * key through m_fxKey, and calls AttachFx. The same steps run again on reconnection.
 */
using Assets.Code.Core.Graphics;
using System.Collections;
using UnityEngine;

[EditionName("Attach Prefab")]
public class InstructionPrefabAttach : BaseInstruction
{
	[EditionClass("ConstantGameObjectSelectorGUI")]
	protected string m_prefab;
	
	protected DynamicFxKey m_fxKey = new FxKeySummonProperty();
	
	protected BaseTarget m_target = new TargetScriptContext();


	public DynamicFxKey FxKey
	{
		get
		{
			return this.m_fxKey;
		}
		set
		{
			this.m_fxKey = value;
		}
	}	
	
	
	public string Prefab
	{
		get
		{
			return this.m_prefab;
		}
		set
		{
			this.m_prefab = value;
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


	// Override

	public override IEnumerator Execute(ScriptSequenceInstance sequence)
	{
		if (false == this.m_target is IBaseTargetWithTarget)
		{
			Debug.LogWarning("InstructionPrefabAttach: Target doesn't handle targets in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		if (string.IsNullOrEmpty(this.m_prefab))
		{
			Debug.LogWarning("InstructionPrefabAttach: No prefab set in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		GameObject prefab = sequence.data.GetPrefab(this.m_prefab);
		if (null == prefab)
		{
			Debug.LogWarning("InstructionPrefabAttach: Prefab set in sequence named '" + sequence.data.name + "' is null.");
			yield break;
		}
		
		// The component is read from the prefab returned by GetPrefab; no instance is created in
		// this method.
		FightObjectFx fightObjectFx = prefab.GetComponent<FightObjectFx>();
		if (null == fightObjectFx)
		{
			Debug.LogWarning("InstructionPrefabAttach: Prefab set in sequence named '" + sequence.data.name + "' does not hold a FightObjectFx component.");
			yield break;
		}

		// A null result covers both a missing context and a target object that does not implement
		// WithFxHandler.
		WithFxHandler target = this.GetTarget(sequence);

		if (null == target)
		{
			Debug.LogWarning("InstructionPrefabAttach: Could not find a target or it doesn't implement WithFxHandler in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		// The key is resolved against each sequence, so a dynamic key can differ between runs.
		FxKey fxKey = this.m_fxKey.GetValue(sequence);

		target.AttachFx(fxKey, fightObjectFx);
	}
	
	
	public override IEnumerator ExecuteReconnection(ScriptSequenceInstance sequence)
	{
		// Reconnection runs the same attach as a normal execution.
		yield return this.Execute(sequence);
	}

	
	protected WithFxHandler GetTarget(ScriptSequenceInstance sequence)
	{
		IScriptContext context;
		if (this.m_target is IBaseTargetWithContext)
		{
			context = ((IBaseTargetWithContext)this.m_target).GetContext(sequence);

			if (null == context)
			{
				Debug.LogWarning("InstructionPrefabAttach: Could not find target context in sequence named '" + sequence.data.name + "'.");
				return null;
			}
		}
		else
		{
			// A target without its own context lookup is given the first context that has a
			// target.
			context = sequence.GetFirstContext<IScriptContextWithTarget>();
		}
		
		// The cast to IBaseTargetWithTarget relies on the check at the start of Execute, which is
		// its caller in this class.
		return ((IBaseTargetWithTarget)this.m_target).GetTarget(context) as WithFxHandler;
	}
}
