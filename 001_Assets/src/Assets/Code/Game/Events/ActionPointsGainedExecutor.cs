/*
 * Applies a gain of action points in the immediate phase by storing the event's resulting value on
 * the fighter and refreshing its action point UI. An unknown fighter only produces an error log.
 */
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class ActionPointsGainedExecutor : EventExecutor<ActionPointsGainedEvent>
    {
        static readonly ActionPointsGainedExecutor m_instance = new ActionPointsGainedExecutor();

        public static ActionPointsGainedExecutor Instance
        {
            get { return m_instance; }
        }

        protected override void ExecuteImmediate(ActionPointsGainedEvent evt, GameEvent parent)
        {
            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.ConcernedFighter);
            if (fighter != null)
            {
                // The value is assigned, not added. If the fighter holds 3 and the event says
                // ValueAfter 5, the fighter ends at 5 even if the local count had drifted.
                fighter.actionPoints = evt.Modif.ValueAfter;
                fighter.UpdateActionPointsUI();
            }
            else
            {
                UnityEngine.Debug.LogError("ActionPointsGainedExecutor: Could not find Fighter #" + evt.ConcernedFighter);
            }

            base.ExecuteImmediate(evt, parent);
        }
    }
}
