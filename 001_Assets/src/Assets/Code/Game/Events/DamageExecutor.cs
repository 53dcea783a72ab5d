/*
 * Applies damage in two phases. ExecuteImmediate writes the resulting life and armor into the
 * synchronized board state. Execute later updates the summon or Dofus view, either by setting the
 * final values directly when silent or reconnecting, or by running a hit script and animating
 * toward them. The context from CreateScriptContext carries the damaged object and, when found,
 * its source. Before and after hooks wrap the visual step.
 */
using Pelnerix.OMG.Games.Data.Events;
using System.Collections;
using UnityEngine;

namespace Assets.Code.Game.Events
{
	public class DamageExecutor : EventExecutor<DamageEvent>
	{
		private static readonly DamageExecutor m_instance = new DamageExecutor();

		public static DamageExecutor Instance
		{
			get { return m_instance; }
		}

		protected override void ExecuteImmediate(DamageEvent evt, GameEvent parent)
		{
			FightObjectSynchronizedState fightObjectSyncState = OmgMain.BoardSynchronizedState.Get(evt.ConcernedFightObject);
			switch (fightObjectSyncState)
			{
				case SummonSynchronizedState summonSyncState:
					// Summon life and armor may have been altered with a ModiferAddedEvent.
					// This section ensures they are being updated accordingly.
					// Most of the time, getting the value from this event would not work, obviously.
					// But this event can only occur directly after a ModifierAddedEvent.
					summonSyncState.armor = evt.ArmorLoss.ValueAfter;
					summonSyncState.life = evt.LifeLoss.ValueAfter;
					break;
				// Only life is tracked for a Dofus; the event's armor loss is not applied.
				case DofusSynchronizedState dofusSyncState:
					dofusSyncState.life = evt.LifeLoss.ValueAfter;
					break;
				default:
					UnityEngine.Debug.LogError("DamageExecutor: could not find a SummonSynchronizedState or DofusSynchronizedState #" + evt.ConcernedFightObject);
					break;
			}

			base.ExecuteImmediate(evt, parent);
		}

		protected override ScriptContext CreateScriptContext(DamageEvent evt)
		{
			Board board = OmgMain.Playground.Board;
			FightObject fightObject = board.GetFightObject(evt.ConcernedFightObject);
			if (null != fightObject)
			{
				// A Damager of -1 means the damage has no source, so no lookup is done and the
				// context gets a null attacker.
				if (evt.Damager != -1)
				{
					FightObject attacker = board.GetFightObject(evt.Damager);
					if (null == attacker)
					{
						// These fallbacks only choose whether to warn. Nothing is logged when the
						// source is a fighter or its state is marked removed, and the attacker
						// passed on stays null in every such case.
						Pelnerix.Core.Option<Assets.Code.Game.Main.Fighter> opt = OmgMain.GetFighter<Assets.Code.Game.Main.Fighter>(evt.Damager);
						if (!opt.HasValue)
						{
							FightObjectSynchronizedState targetState = OmgMain.BoardSynchronizedState.Get(evt.Damager);
							if (targetState == null)
							{
								UnityEngine.Debug.LogWarning("DamageExecutor: Could not find source FightObject " + evt.Damager + ".");
							}
							else if (!targetState.isRemoved)
							{
								UnityEngine.Debug.LogWarning("DamageExecutor: Could not find source FightObject " + evt.Damager + " which is not removed.");
							}
						}
					}
					return new ScriptContextDamage(evt, fightObject, attacker);
				}
				return new ScriptContextDamage(evt, fightObject, null);
			}
			UnityEngine.Debug.LogError("DamageExecutor: Could not find FightObject " + evt.ConcernedFightObject + ".");

			return null;
		}

		protected override IEnumerator Execute(DamageEvent evt, GameEvent parent)
		{
			if (null != OnBeforeDamage)
			{
				yield return RunEach(OnBeforeDamage, evt);
			}

			// Without a context, no view changes, but both hooks and base.Execute still run.
			ScriptContextDamage scriptContext = GameEventLogicExecutor.ContextStack.Get<ScriptContextDamage>(evt);
			if (scriptContext != null)
			{
				IsoObject fightObject = scriptContext.isoObject;

				if (fightObject is SummonController)
				{
					SummonController summon = (SummonController)fightObject;

					// Silent damage and reconnection skip the hit script and animation and jump
					// straight to the final values.
					if (evt.Silent || ScriptManager.Reconnection)
					{
						summon.Armor = evt.ArmorLoss.ValueAfter;
						summon.Life = evt.LifeLoss.ValueAfter;
					}
					else
					{
						// The hit script is skipped when this damage is a child of a
						// FightAttackEvent.
						if (!(parent is FightAttackEvent))
						{
							ScriptSequence summonHitScript = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.SummonHit);
							if (null != summonHitScript)
							{
								yield return OmgMain.ScriptManager.ExecuteScript(summonHitScript, scriptContext);
							}
						}

						// Armor animates to its final value before life starts, one after the
						// other.
						yield return summon.AnimateArmor(evt.ArmorLoss.ValueAfter);
						yield return summon.AnimateLife(evt.LifeLoss.ValueAfter);
					}
				}
				else if (fightObject is DofusView)
				{
					DofusView dofus = (DofusView)fightObject;

					if (evt.Silent || ScriptManager.Reconnection)
					{
						dofus.Life = evt.LifeLoss.ValueAfter;
					}
					else
					{
						if (!(parent is FightAttackEvent))
						{
							ScriptSequence dofusHitScript = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.DofusHit);
							if (null != dofusHitScript)
							{
								yield return OmgMain.ScriptManager.ExecuteScript(dofusHitScript, scriptContext);
							}
						}

						yield return dofus.AnimateLife(evt.LifeLoss.ValueAfter);
					}
				}
			}

			if (null != OnAfterDamage)
			{
				yield return RunEach(OnAfterDamage, evt);
			}

			yield return base.Execute(evt, parent);
		}

		public event System.Func<DamageEvent, IEnumerator> OnBeforeDamage;
		public event System.Func<DamageEvent, IEnumerator> OnAfterDamage;
	}
}
