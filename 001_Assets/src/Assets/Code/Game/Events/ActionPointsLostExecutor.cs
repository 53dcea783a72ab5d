/*
 * Applies a loss of action points immediately by copying the event's resulting value onto the
 * fighter and updating its action point UI. A missing fighter is logged as an error.
 */
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class ActionPointsLostExecutor : EventExecutor<ActionPointsLostEvent>
    {
        static readonly ActionPointsLostExecutor m_instance = new ActionPointsLostExecutor();

        public static ActionPointsLostExecutor Instance
        {
            get { return m_instance; }
        }

        protected override void ExecuteImmediate(ActionPointsLostEvent evt, GameEvent parent)
        {
            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.ConcernedFighter);
            if (fighter != null)
            {
                // The resulting value is assigned directly. A loss that takes 4 to 1 arrives as
                // ValueAfter 1, so nothing is subtracted locally.
                fighter.actionPoints = evt.Modif.ValueAfter;
                fighter.UpdateActionPointsUI();
            }
            else
            {
                UnityEngine.Debug.LogError("ActionPointsLostExecutor: Could not find Fighter #" + evt.ConcernedFighter);
            }

            base.ExecuteImmediate(evt, parent);
        }
    }
}
