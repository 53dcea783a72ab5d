/*
 * Keeps a fight object's damage boost in step with the event's after value. Execute applies it
 * only when the value changed, and Stop writes the same after value again.
 */
using Pelnerix.OMG.Games.Data.Events;
using System.Collections;
using UnityEngine;

namespace Assets.Code.Game.Events
{
	public class DamageGainedExecutor : EventExecutor<DamageGainedEvent>
	{
		private static readonly DamageGainedExecutor m_instance = new DamageGainedExecutor();

		public static DamageGainedExecutor Instance
		{
			get { return m_instance; }
		}

		protected override ScriptContext CreateScriptContext(DamageGainedEvent evt)
		{
			Pelnerix.Core.Option<WithDamageBoost> opt = OmgMain.GetFightObject<WithDamageBoost>(evt.ConcernedFightObject);
			if (opt.HasValue)
			{
				// A context is built only for an object that is both a WithDamageBoost and an
				// IsoObject; otherwise a warning is logged and null is returned.
				IsoObject fightObject = opt.Value as IsoObject;
				if (null != fightObject)
				{
					return new ScriptContextIsoObject(evt, fightObject);
				}
			}

			UnityEngine.Debug.LogWarning("DamageGainedExecutor: Could not find IsoObject<WithDamageBoost> " + evt.ConcernedFightObject + ".");

			return null;
		}

		protected override IEnumerator Execute(DamageGainedEvent evt, GameEvent parent)
		{
			var evtValue = evt.Value;

			// For example, ValueBefore 2 and ValueAfter 5 give 3 and set DamageBoost to 5. Equal
			// values end the coroutine here without calling base.Execute.
			int modification = evtValue.ValueAfter - evtValue.ValueBefore;
			if (modification == 0)
			{
				yield break;
			}

			ScriptContextIsoObject context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
			if (context != null)
			{
				WithDamageBoost fightObject = (WithDamageBoost)(object)context.target;
				if (fightObject != null)
				{
					fightObject.DamageBoost = evtValue.ValueAfter;
				}
			}

			yield return base.Execute(evt, parent);
		}

		protected override IEnumerator Stop(DamageGainedEvent evt, GameEvent parent)
		{
			// Stoping implies Executing before -> This is a fail safe
			ScriptContextIsoObject context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
			if (context != null)
			{
				WithDamageBoost fightObject = (WithDamageBoost)(object)context.target;
				if (fightObject != null)
				{
					// Stop writes the after value, not the before value.
					fightObject.DamageBoost = evt.Value.ValueAfter;
				}
			}

			yield return base.Stop(evt, parent);
		}
	}
}
