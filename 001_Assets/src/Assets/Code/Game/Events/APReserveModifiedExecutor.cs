/*
 * Applies a change to a fighter's action point reserve in two phases. ExecuteImmediate stores the
 * event's ValueAfter on the fighter straight away, or logs an error if the fighter is unknown. The
 * later Execute coroutine runs the OnAfterAPReserveModified subscribers through RunEach and then
 * refreshes the reserve UI with true.
 */
using System;
using System.Collections;
using Pelnerix.OMG.Games.Data.Events;
using Assets.Code.Game.Main;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class APReserveModifiedExecutor : EventExecutor<APReserveModifiedEvent>
    {
        /// <summary>
        /// Each subscriber returns a coroutine that receives the event, so the UI refresh waits
        /// until those coroutines have run.
        /// </summary>
        public event Func<APReserveModifiedEvent, IEnumerator> OnAfterAPReserveModified;
        static readonly APReserveModifiedExecutor m_instance = new APReserveModifiedExecutor();

        public static APReserveModifiedExecutor Instance
        {
            get { return m_instance; }
        }

        protected override void ExecuteImmediate(APReserveModifiedEvent evt, GameEvent parent)
        {
            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.FightObject);
            if (fighter != null)
            {
                fighter.actionPointReserve = evt.Value.ValueAfter;
            }
            else
            {
                UnityEngine.Debug.LogError("APReserveModifiedExecutor: Could not find Fighter #" + evt.FightObject);
            }

            base.ExecuteImmediate(evt, parent);
        }


        protected override IEnumerator Execute(APReserveModifiedEvent evt, GameEvent parent)
        {
            if (OnAfterAPReserveModified != null)
            {
                yield return RunEach(OnAfterAPReserveModified, evt);
            }

            Fighter fighter = OmgMain.FightInfo.GetFighter(evt.FightObject);
            if (fighter != null)
            {
                fighter.UpdateActionPointReserveUI(true);
            }

            yield return base.Execute(evt, parent);
        }
    }
}
