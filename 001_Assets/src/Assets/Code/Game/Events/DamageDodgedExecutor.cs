/*
 * Builds the script context for a dodged hit and leaves all other work to the base executor.
 */
using System.Collections;

using Pelnerix.OMG.Games.Data.Events;

using UnityEngine;

namespace Assets.Code.Game.Events
{
	public class DamageDodgedExecutor : EventExecutor<DamageDodgedEvent>
	{
		private static readonly DamageDodgedExecutor m_instance = new DamageDodgedExecutor();

		public static DamageDodgedExecutor Instance
		{
			get { return m_instance; }
		}

		protected override ScriptContext CreateScriptContext(DamageDodgedEvent evt)
		{
			Board board = OmgMain.Playground.Board;
			FightObject fightObject = board.GetFightObject(evt.ConcernedFightObject);
			if (null != fightObject)
			{
				FightObject attacker = board.GetFightObject(evt.Attacker);
				// An attacker missing from the board is looked up as a fighter only to decide
				// whether to warn; the context gets a null attacker either way.
				if (null == attacker)
				{
					Pelnerix.Core.Option<Assets.Code.Game.Main.Fighter> opt = OmgMain.GetFighter<Assets.Code.Game.Main.Fighter>(evt.Attacker);
					if (!opt.HasValue)
					{
						UnityEngine.Debug.LogWarning("DamageDodgedExecutor: Could not find attacker FightObject " + evt.Attacker + ".");
					}
				}

				return new ScriptContextDamage(evt, fightObject, attacker);
			}

			UnityEngine.Debug.LogError("DamageDodgedExecutor: Could not find FightObject " + evt.ConcernedFightObject + ".");

			// Without the dodging object no context is created, and an error is logged.
			return null;
		}

		protected override IEnumerator Execute(DamageDodgedEvent evt, GameEvent parent)
		{
			yield return base.Execute(evt, parent);
		}
	}
}
