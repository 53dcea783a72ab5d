/*
 * Empties a fighter's action point reserve to zero in the immediate phase and refreshes the
 * reserve UI with false. An unknown fighter is logged as an error, and base immediate handling
 * runs either way.
 */
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class APReserveUsedExecutor : EventExecutor<APReserveUsedEvent>
    {
        static readonly APReserveUsedExecutor m_instance = new APReserveUsedExecutor();

        public static APReserveUsedExecutor Instance
        {
            get { return m_instance; }
        }

        protected override void ExecuteImmediate(APReserveUsedEvent evt, GameEvent parent)
        {
            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.FightObject);
            if (fighter != null)
            {
                // The reserve is reset outright rather than reduced, whatever value it held
                // before.
                fighter.actionPointReserve = 0;
                fighter.UpdateActionPointReserveUI(false);
            }
            else
            {
                UnityEngine.Debug.LogError("APReserveUsedExecutor: Could not find Fighter #" + evt.FightObject);
            }

            base.ExecuteImmediate(evt, parent);
        }
    }
}
