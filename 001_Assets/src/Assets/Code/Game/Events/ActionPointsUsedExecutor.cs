/*
 * Applies spent action points immediately by setting the fighter's count to the event's resulting
 * value and refreshing its UI. A fighter that cannot be found is logged as an error.
 */
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class ActionPointsUsedExecutor : EventExecutor<ActionPointsUsedEvent>
    {
        static readonly ActionPointsUsedExecutor m_instance = new ActionPointsUsedExecutor();

        public static ActionPointsUsedExecutor Instance
        {
            get { return m_instance; }
        }

        protected override void ExecuteImmediate(ActionPointsUsedEvent evt, GameEvent parent)
        {
            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.ConcernedFighter);
            if (fighter != null)
            {
                // The value is assigned, so replaying the same event leaves the same count instead
                // of spending twice.
                fighter.actionPoints = evt.Modif.ValueAfter;
                fighter.UpdateActionPointsUI();
            }
            else
            {
                UnityEngine.Debug.LogError("ActionPointsUsedExecutor: Could not find Fighter #" + evt.ConcernedFighter);
            }

            base.ExecuteImmediate(evt, parent);
        }
    }
}
