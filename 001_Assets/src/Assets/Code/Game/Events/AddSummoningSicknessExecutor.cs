/*
 * Marks a summon as having summoning sickness while the event plays, and clears the flag when the
 * event is stopped. CreateScriptContext looks up the event's fight object on the board and wraps
 * it in a context. Execute and Stop read that context back from the shared ContextStack by event,
 * and change the flag only when a context exists and its object is a SummonController.
 */
using Pelnerix.OMG.Games.Data.Events;
using System.Collections;
using UnityEngine;

namespace Assets.Code.Game.Events
{
	public class AddSummoningSicknessExecutor : EventExecutor<AddSummoningSicknessEvent>
	{
		private static readonly AddSummoningSicknessExecutor m_instance = new AddSummoningSicknessExecutor();

		public static AddSummoningSicknessExecutor Instance
		{
			get { return m_instance; }
		}

		protected override ScriptContext CreateScriptContext(AddSummoningSicknessEvent evt)
		{
			// Returns null when the board has no such object, and Execute and Stop accept a null
			// context without acting.
			FightObject fightObject = OmgMain.Playground.Board.GetFightObject(evt.ConcernedFightObject);

			if (null != fightObject)
			{
				return new ScriptContextIsoObject(evt, fightObject);
			}
			else
			{
				UnityEngine.Debug.LogError("SummonFamiliesModifiedExecutor: Could not find FightObject " + evt.ConcernedFightObject + ".");
				return null;
			}
		}

		protected override IEnumerator Execute(AddSummoningSicknessEvent evt, GameEvent parent)
		{
			var ctx = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);

			if (ctx != null)
			{
				var summonController = ctx.isoObject as SummonController;

				if (null != summonController)
				{
					summonController.HasSummoningSickness = true;
				}
			}

			return base.Execute(evt, parent);
		}

		protected override IEnumerator Stop(AddSummoningSicknessEvent evt, GameEvent parent)
		{
			var ctx = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);

			if (ctx != null)
			{
				var summonController = ctx.isoObject as SummonController;

				if (null != summonController)
				{
					summonController.HasSummoningSickness = false;
				}
			}

			return base.Stop(evt, parent);
		}
	}
}
