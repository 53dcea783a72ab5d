/*
 * Plays an audio asset by id through the game's AudioManager, placed at a transform resolved from
 * the configured target unless spatialization is removed. Execute checks the asset id, resolves
 * the transform through GetTargetTransform, starts a cloned playback and can register the returned
 * event instance with the manager. The instruction does not wait for the sound: it finishes in the
 * same step that starts it.
 */
using Pelnerix.OMG.Audio;
using FMOD.Studio;
using System.Collections;
using UnityEngine;

[EditionName("Play Sound")]
public class InstructionPlaySound : BaseInstruction
{
	[EditionClass("ConstantFMODAssetSelectorGUI")]
	protected string m_assetId;

	protected bool m_removeSpatialization;

	protected bool m_registerParameters;

	protected BaseTarget m_target = new TargetScriptContext();


	public string AssetId
	{
		get
		{
			return this.m_assetId;
		}
		set
		{
			this.m_assetId = value;
		}
	}


	public bool RemoveSpatialization
	{
		get
		{
			return this.m_removeSpatialization;
		}
		set
		{
			this.m_removeSpatialization = value;
		}
	}
	
	
	public bool RegisterParameters
	{
		get
		{
			return this.m_registerParameters;
		}
		set
		{
			this.m_registerParameters = value;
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
		// An empty or missing asset id stops the instruction before the audio manager is touched.
		if (string.IsNullOrEmpty(this.m_assetId))
		{
			Debug.LogWarning("InstructionPlaySound: No asset set in sequence named '" + sequence.data.name + "'.");
			yield break;
		}

		// Play sound effect only if there is any audio manager.
		AudioManager audioManager = OmgMain.AudioManager;
		if (null != audioManager)
		{
			Transform soundTransform;
			// With spatialization removed, the transform lookup is skipped and PlayAsset gets
			// null. A failed lookup also yields null, so the sound still plays in that case.
			if (this.m_removeSpatialization)
			{
				soundTransform = null;
			}
			else
			{
				soundTransform = this.GetTargetTransform(sequence);
			}

			EventInstance eventInstance = audioManager.PlayAsset(this.m_assetId, soundTransform, /*clone:*/ true);
			// Registration happens only when playback returned an instance and RegisterParameters
			// is set. The second argument asks the manager to register event cancellation as well.
			if (null != eventInstance && this.m_registerParameters)
			{
				audioManager.RegisterEventInstance(eventInstance, /*registerEventCancel*/true);
			}
		}
	}


	// Functions

	protected Transform GetTargetTransform(ScriptSequenceInstance sequence)
	{
		// Target kinds are tested in a fixed order, so a target that implements more than one of
		// these interfaces takes the first matching branch.
		if (this.m_target is IBaseTargetWithContext)
		{
			IScriptContext context = ((IBaseTargetWithContext)this.m_target).GetContext(sequence);

			if (null == context)
			{
				Debug.LogWarning("InstructionPlaySound: Could not find target context in sequence named '" + sequence.data.name + "'.");
				return null;
			}

			// A context can point at a behaviour, whose transform is used, or at a board cell,
			// whose BoardCell transform is looked up from the cell position. Any other context
			// falls through to the warning at the end.
			if (context is IScriptContextWithTarget)
			{
				MonoBehaviour monoBehaviour = ((IScriptContextWithTarget)context).target;
				return null == monoBehaviour ? null : monoBehaviour.transform;
			}
			else if (context is IScriptContextWithTargetCell)
			{
				Vector2 cellPosition = (Vector2)((IScriptContextWithTargetCell)context).targetedCell;
				BoardCell boardCell = OmgMain.Playground.Board.GetBoardCell(cellPosition);
				return null == boardCell ? null : boardCell.transform;
			}
		}
		else if (this.m_target is IBaseTargetWithTarget)
		{
			// Targets that map contexts to objects are given the first context that has a target.
			IScriptContext context = sequence.GetFirstContext<IScriptContextWithTarget>();

			if (null == context)
			{
				Debug.LogWarning("InstructionPlaySound: Could not find a context with target in sequence named '" + sequence.data.name + "'.");
				return null;
			}

			MonoBehaviour monoBehaviour = ((IBaseTargetWithTarget)this.m_target).GetTarget(context);
			if (null != monoBehaviour)
			{
				return monoBehaviour.transform;
			}
		}
		else if (this.m_target is IBaseTargetWithLocation)
		{
			// Location targets get the first context with a target cell and turn it into an
			// optional cell position. No position, or no board cell at that position, falls
			// through to the final warning.
			IScriptContext context = sequence.GetFirstContext<IScriptContextWithTargetCell>();
			if (null == context)
			{
				Debug.LogWarning("InstructionPlaySound: Could not find a context with target cell in sequence named '" + sequence.data.name + "'.");
				return null;
			}

			Vector2? cellPosition = ((IBaseTargetWithLocation)this.m_target).GetCellLocation(context);
			if (cellPosition != null)
			{
				BoardCell boardCell = OmgMain.Playground.Board.GetBoardCell(cellPosition.Value);
				if (null != boardCell)
				{
					return boardCell.transform;
				}
			}
		}

		// Every branch that finds no transform ends here, so this warning also covers handled
		// target kinds whose lookup came back empty.
		Debug.LogWarning("InstructionPlaySound: Unhandled target type in sequence named '" + sequence.data.name + "'.");
		return null;
	}
}
