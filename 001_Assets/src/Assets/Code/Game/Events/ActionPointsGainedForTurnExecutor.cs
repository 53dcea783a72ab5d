/*
 * Shows the action points granted for the turn. It resolves the fighter's side from its index and
 * pushes the event's ValueAfter to the front game UI for that side.
 */
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class ActionPointsGainedForTurnExecutor : EventExecutor<ActionPointsGainedForTurnEvent>
    {
        static readonly ActionPointsGainedForTurnExecutor m_instance = new ActionPointsGainedForTurnExecutor();

        public static ActionPointsGainedForTurnExecutor Instance
        {
            get { return m_instance; }
        }

        protected override void ExecuteImmediate(ActionPointsGainedForTurnEvent evt, GameEvent parent)
        {
            var fighter = OmgMain.FightInfo.GetFighter(evt.ConcernedFighter);
            if (fighter != null)
            {
                var side = OmgMain.FightInfo.GetSide(fighter.Index);
                // Only the side's displayed available points change here. The fighter's own
                // actionPoints field is not written.
                OmgMain.FrontGameUI.SetAvailableActionPoint(side, evt.Modif.ValueAfter);
            }
            else
            {
                UnityEngine.Debug.LogError("ActionPointsGainedForTurnExecutor: Could not find Fighter #" + evt.ConcernedFighter);
            }

            base.ExecuteImmediate(evt, parent);
        }
    }
}
