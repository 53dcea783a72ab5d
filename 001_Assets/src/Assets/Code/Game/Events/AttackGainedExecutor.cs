/*
 * Applies attack changes to a summon the same way armor is handled. The immediate pass stores
 * ValueAfter in the summon's synchronized state, and the coroutine pass plays a gain or lose
 * effect script and animates the attack value. Outside code can subscribe to OnBeforeAttackGain
 * and OnAfterAttackGain, whose coroutines Execute awaits around the animation. CreateScriptContext
 * resolves a WithAttack fight object that is also an IsoObject, and Execute and Stop fetch that
 * context from ContextStack by event.
 */
using Pelnerix.Core;
using Pelnerix.OMG.Core;
using Pelnerix.OMG.Games.Data.Events;
using System;
using System.Collections;
using UnityEngine;

namespace Assets.Code.Game.Events
{
	public class AttackGainedExecutor : EventExecutor<AttackGainedEvent>
	{
		private static readonly AttackGainedExecutor m_instance = new AttackGainedExecutor();

		public static AttackGainedExecutor Instance
		{
			get { return m_instance; }
		}

		/// <summary>
		/// Subscribers are awaited through RunEach. The before hook runs even for an unchanged
		/// value, the after hook only when the value changed.
		/// </summary>
		public event Func<AttackGainedEvent, IEnumerator> OnBeforeAttackGain;
		public event Func<AttackGainedEvent, IEnumerator> OnAfterAttackGain;

		protected override void ExecuteImmediate(AttackGainedEvent evt, GameEvent parent)
		{
			var summonState = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);

			if (summonState != null)
			{
				summonState.attack = evt.Value.ValueAfter;
			}
			else
			{
				UnityEngine.Debug.LogError("AttackGainedExecutor: could not find SummonSynchronizedState #" + evt.ConcernedFightObject);
			}

			base.ExecuteImmediate(evt, parent);
		}

		protected override void StopImmediate(AttackGainedEvent evt, GameEvent parent)
		{
			var summonState = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);

			if (summonState != null)
			{
				// Keeps the stored attack at ValueAfter even when the event is stopped.
				summonState.attack = evt.Value.ValueAfter;
			}

			base.StopImmediate(evt, parent);
		}

		protected override ScriptContext CreateScriptContext(AttackGainedEvent evt)
		{
			Option<WithAttack> fightObject = OmgMain.GetFightObject<WithAttack>(evt.ConcernedFightObject);

			if (fightObject.HasValue)
			{
				var iso = fightObject.Value as IsoObject;

				if (null != iso)
				{
					return new ScriptContextIsoObject(evt, iso);
				}
			}

			UnityEngine.Debug.LogWarning("AttackGainedExecutor: Could not find IsoObject<WithAttack> " + evt.ConcernedFightObject + ".");
			return null;
		}

		protected override IEnumerator Execute(AttackGainedEvent evt, GameEvent parent)
		{
			if (OnBeforeAttackGain != null)
			{
				yield return RunEach(OnBeforeAttackGain, evt);
			}

			ValueModif evtValue = evt.Value;
			// For example, attack 4 to 1 gives -3 and selects SummonLoseAttack, while 1 to 4
			// selects SummonGainAttack.
			int modification = (evtValue.ValueAfter - evtValue.ValueBefore);

			if (0 == modification)
			{
				// Ends the coroutine without OnAfterAttackGain or base.Execute when the value is
				// unchanged.
				yield break;
			}

			var context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);

			if (context != null)
			{
				FightObjectEventEffect fxEffect = modification < 0 ? FightObjectEventEffect.SummonLoseAttack : FightObjectEventEffect.SummonGainAttack;
				ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(fxEffect);

				if (null != script)
				{
					yield return OmgMain.ScriptManager.ExecuteScript(script, context);
				}

				var fightObject = (WithAttack)context.target;

				if (fightObject != null)
				{
					// Awaited only after any effect script finishes, so the number updates after
					// the visual effect.
					yield return fightObject.AnimateAttack(evtValue.ValueAfter);
				}
			}

			if (OnAfterAttackGain != null)
			{
				yield return RunEach(OnAfterAttackGain, evt);
			}

			yield return base.Execute(evt, parent);
		}

		protected override IEnumerator Stop(AttackGainedEvent evt, GameEvent parent)
		{
			var context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);

			if (context != null)
			{
				var fightObject = (WithAttack)context.target;

				if (null != fightObject)
				{
					int valueAfter = evt.Value.ValueAfter;
					// Compared with the attack currently shown, not ValueBefore, so an attack
					// already at ValueAfter triggers no effect or animation.
					int modification = (valueAfter - fightObject.Attack);

					if (0 != modification)
					{
						FightObjectEventEffect fxEffect = modification < 0 ? FightObjectEventEffect.SummonLoseAttack : FightObjectEventEffect.SummonGainAttack;
						ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(fxEffect);

						if (null != script)
						{
							yield return OmgMain.ScriptManager.ExecuteScript(script, context);
						}

						yield return fightObject.AnimateAttack(valueAfter);
					}
				}
			}

			yield return base.Stop(evt, parent);
		}
	}
}
