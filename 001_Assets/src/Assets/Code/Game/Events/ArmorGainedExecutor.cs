/*
 * Applies armor changes to a summon in two passes. The immediate pass writes the new armor into
 * the synchronized board state. The coroutine pass plays a gain or lose effect script and animates
 * the displayed armor. CreateScriptContext resolves the target as a WithArmor fight object that is
 * also an IsoObject, and Execute and Stop fetch that context from the shared ContextStack by
 * event.
 */
using Pelnerix.Core;
using Pelnerix.OMG.Core;
using Pelnerix.OMG.Games.Data.Events;
using System.Collections;

namespace Assets.Code.Game.Events
{
	public class ArmorGainedExecutor : EventExecutor<ArmorGainedEvent>
	{
		private static readonly ArmorGainedExecutor m_instance = new ArmorGainedExecutor();

		public static ArmorGainedExecutor Instance
		{
			get { return m_instance; }
		}

		protected override void ExecuteImmediate(ArmorGainedEvent evt, GameEvent parent)
		{
			var summonState = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);

			if (summonState != null)
			{
				// ExecuteImmediate and StopImmediate both write ValueAfter, so the stored armor
				// ends at the event's result whichever path runs.
				summonState.armor = evt.Value.ValueAfter;
			}
			else
			{
				UnityEngine.Debug.LogError("ArmorGainedExecutor: could not find SummonSynchronizedState #" + evt.ConcernedFightObject);
			}

			base.ExecuteImmediate(evt, parent);
		}

		protected override void StopImmediate(ArmorGainedEvent evt, GameEvent parent)
		{
			var summonState = OmgMain.BoardSynchronizedState.Get<SummonSynchronizedState>(evt.ConcernedFightObject);

			if (summonState != null)
			{
				summonState.armor = evt.Value.ValueAfter;
			}

			base.StopImmediate(evt, parent);
		}

		protected override ScriptContext CreateScriptContext(ArmorGainedEvent evt)
		{
			Option<WithArmor> fightObject = OmgMain.GetFightObject<WithArmor>(evt.ConcernedFightObject);

			if (fightObject.HasValue)
			{
				var iso = fightObject.Value as IsoObject;

				if (null != iso)
				{
					return new ScriptContextIsoObject(evt, iso);
				}
			}

			UnityEngine.Debug.LogWarning("ArmorGainedExecutor: Could not find IsoObject<WithArmor> " + evt.ConcernedFightObject + ".");
			return null;
		}

		protected override IEnumerator Execute(ArmorGainedEvent evt, GameEvent parent)
		{
			ValueModif evtValue = evt.Value;
			// Signed change: for example, ValueBefore 2 and ValueAfter 5 give 3 and the gain
			// effect, while 5 to 3 gives -2 and the lose effect.
			int modification = (evtValue.ValueAfter - evtValue.ValueBefore);

			if (0 == modification)
			{
				// With no change the coroutine ends here, so no effect plays and base.Execute is
				// not reached.
				yield break;
			}

			var context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);

			if (context != null)
			{
				FightObjectEventEffect fxEffect = modification < 0 ? FightObjectEventEffect.SummonLoseArmor : FightObjectEventEffect.SummonGainArmor;
				ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(fxEffect);

				if (null != script)
				{
					yield return OmgMain.ScriptManager.ExecuteScript(script, context);
				}

				var fightObject = (WithArmor)context.target;

				if (fightObject != null)
				{
					// The animation starts only after any effect script has finished, and it ends
					// on ValueAfter.
					yield return fightObject.AnimateArmor(evtValue.ValueAfter);
				}
			}

			yield return base.Execute(evt, parent);
		}

		protected override IEnumerator Stop(ArmorGainedEvent evt, GameEvent parent)
		{
			var context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);

			if (context != null)
			{
				var fightObject = (WithArmor)context.target;

				if (null != fightObject)
				{
					int valueAfter = evt.Value.ValueAfter;
					// Measures against the object's current Armor rather than ValueBefore, so if
					// the shown armor already equals ValueAfter nothing plays; otherwise it
					// catches up, so shown 2 with ValueAfter 5 plays the gain effect.
					int modification = (valueAfter - fightObject.Armor);

					if (0 != modification)
					{
						FightObjectEventEffect fxEffect = modification < 0 ? FightObjectEventEffect.SummonLoseArmor : FightObjectEventEffect.SummonGainArmor;
						ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(fxEffect);

						if (null != script)
						{
							yield return OmgMain.ScriptManager.ExecuteScript(script, context);
						}

						yield return fightObject.AnimateArmor(valueAfter);
					}
				}
			}

			yield return base.Stop(evt, parent);
		}
	}
}
