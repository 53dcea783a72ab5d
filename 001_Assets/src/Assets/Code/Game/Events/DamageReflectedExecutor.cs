/*
 * Plays the damage reflection effect script for two fight objects. The context treats
 * FightObjectTo as the protected object and FightObjectFrom as the protecting one.
 */
using System.Collections;

using Pelnerix.OMG.Games.Data.Events;

using UnityEngine;

namespace Assets.Code.Game.Events
{
	public class DamageReflectedExecutor : EventExecutor<DamageReflectedEvent>
	{
		private static readonly DamageReflectedExecutor m_instance = new DamageReflectedExecutor();

		public static DamageReflectedExecutor Instance
		{
			get { return m_instance; }
		}

		protected override ScriptContext CreateScriptContext(DamageReflectedEvent evt)
		{
			Pelnerix.Core.Option<FightObject> attackingFightObject = OmgMain.GetFightObject<FightObject>(evt.FightObjectFrom);
			Pelnerix.Core.Option<FightObject> attackedFightObject = OmgMain.GetFightObject<FightObject>(evt.FightObjectTo);

			// One found object is enough, and the missing side is passed as null. Only when both
			// are missing is a warning logged and null returned.
			if (attackingFightObject.HasValue || attackedFightObject.HasValue)
			{
				IsoObject protectedSummon = attackedFightObject.HasValue ? attackedFightObject.Value : null;
				IsoObject protectingSummon = attackingFightObject.HasValue ? attackingFightObject.Value : null;
				return new ScriptContextBodyGuard(evt, protectedSummon, protectingSummon);
			}

			UnityEngine.Debug.LogWarning("DamageReflectedExecutor: Could not find SummonControllers " + evt.FightObjectFrom + " and " + evt.FightObjectTo + ".");

			return null;
		}

		protected override IEnumerator Execute(DamageReflectedEvent evt, GameEvent parent)
		{
			ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventEffect.DamageReflected);
			// The script runs only when a DamageReflected entry and a context both exist;
			// otherwise only base.Execute runs.
			if (null != script)
			{
				ScriptContextBodyGuard context = GameEventLogicExecutor.ContextStack.Get<ScriptContextBodyGuard>(evt);
				if (context != null)
				{
					yield return OmgMain.ScriptManager.ExecuteScript(script, context);
				}
			}

			yield return base.Execute(evt, parent);
		}
	}
}
