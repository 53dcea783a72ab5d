/*
 * Plays a god's reaction when a fight object is removed, on the owner's god or the opposing god as
 * chosen by AffectedGod. GetAnimatedObject finds the removal event, resolves the removed object's
 * view and picks the avatar. It also records in m_isLastDofus whether a LastDofusDestroyedEvent
 * was among the triggered events. GetAnimation and GetEndAction read that field, so they rely on
 * GetAnimatedObject having run first for the same sequence.
 */
using Pelnerix.Core;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Core.Graphics;
using System;
using System.Linq;
using UnityEngine;

[EditionName("Play God Dofus Destroyed Animation")]
public class InstructionPlayGodAnimationDofusDestroyed : InstructionBaseAnimation
{
	/// <summary>
	/// This field holds state written by GetAnimatedObject on each successful lookup; it is not set
	/// by editing.
	/// </summary>
	[EditionHide("m_isLastDofus", EditionHideComparator.ALWAYS, 0)]
	protected bool m_isLastDofus;

	protected bool m_affectedGod = true;


	public bool AffectedGod
	{
		get
		{
			return this.m_affectedGod;
		}
		set
		{
			this.m_affectedGod = value;
		}
	}


	// Protected Functions

	protected override AnimatedObject GetAnimatedObject(ScriptSequenceInstance sequence)
	{
		ScriptContext context = sequence.GetFirstContextWithEvent<FightObjectRemovedEvent>();

		if (null == context)
		{
			Debug.LogWarning("InstructionPlayGodAnimationDofusDestroyed: Could not find a context matching FightObjectRemovedEvent in sequence named '" + sequence.data.name + "'.");
			return null;
		}

		FightObjectRemovedEvent trigger = ((FightObjectRemovedEvent)context.trigger);


		Option<DofusView> dofusView = OmgMain.GetFightObject<DofusView>(trigger.ConcernedFightObject);
		if (false == dofusView.HasValue)
		{
			Debug.LogWarning("InstructionPlayGodAnimationDofusDestroyed: could not retrieve DofusView in sequence named '" + sequence.data.name + "'.");
			return null;
		}
		
		// GetAvatar is passed IsMine to get the owner's side and the negation of IsMine to get the
		// opposing side.
		bool isMyDofus = dofusView.Value.IsMine;
		
		this.m_isLastDofus = trigger.TriggeredEvents.Any( e => e is LastDofusDestroyedEvent );
		
		if(this.m_affectedGod)
		{
			return OmgMain.Playground.GetAvatar(isMyDofus);
		}
		else
		{
			return OmgMain.Playground.GetAvatar(!isMyDofus);
		}
	}
	
	protected override string GetAnimation(ScriptSequenceInstance sequence, AnimatedObject animatedObject, out bool loop, out bool returnToIdle)
	{
		// There are four cases. The affected god plays "defeat" on the last removal and its
		// non-final animation otherwise, and the other god plays "victory" or its own non-final
		// animation. Return to idle is requested only when the removal was not the last.
		loop = false;
		returnToIdle = !this.m_isLastDofus;

		if(this.m_affectedGod)
		{
			return m_isLastDofus ? "defeat" : "dofusLost";
		}
		else
		{
			return m_isLastDofus ? "victory" : "dofusBreak";
		}
	}

	protected override Func<bool> GetEndAction(AnimatedObject animatedObject)
	{
		// After a final removal the god keeps an end state. It switches to the matching loop
		// animation when the GodView marks that animation as looping, and otherwise it stops
		// animating. Non-final removals keep the base end action.
		if(m_isLastDofus)
		{
			GodView godView = (GodView)animatedObject;
			if((this.m_affectedGod ? godView.DefeatAnimationLoops : godView.VictoryAnimationLoops))
			{
				string loopAnimation = this.m_affectedGod ? "defeatLoop" : "victoryLoop";
				return () => animatedObject.StartAnim(loopAnimation, /*forceRestart:*/ true);
			}
			else
			{
				return godView.StopAnim;
			}
		}

		return base.GetEndAction(animatedObject);
	}
}
