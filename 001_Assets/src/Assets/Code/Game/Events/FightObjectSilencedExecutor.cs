/*
 * Marks a fight object as silenced in both the synchronized board state and its view.
 * ExecuteImmediate sets the state flag. Execute sets the view's IsSilenced and plays the Silenced
 * effect script in the context built by CreateScriptContext and read from
 * GameEventLogicExecutor.ContextStack.
 */
using Pelnerix.OMG.Games.Data.Events;
using Pelnerix.Core;
using System.Collections;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class FightObjectSilencedExecutor : EventExecutor<FightObjectSilencedEvent>
    {
        private static readonly FightObjectSilencedExecutor m_instance = new FightObjectSilencedExecutor();
        public static FightObjectSilencedExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        protected override void ExecuteImmediate(FightObjectSilencedEvent evt, GameEvent parent)
        {
            FightObjectSynchronizedState fightObjectSynchronizedState = OmgMain.BoardSynchronizedState.Get(evt.ConcernedFightObject);
            if (fightObjectSynchronizedState != null)
            {
                fightObjectSynchronizedState.isSilenced = true;
            }
            else
            {
                // A missing state entry is only logged, and base.ExecuteImmediate still runs.
                UnityEngine.Debug.Log("FightObjectSilencedExecutor: could not find FightObjectSynchronizedState #" + evt.ConcernedFightObject);
            }

            base.ExecuteImmediate(evt, parent);
        }

        protected override ScriptContext CreateScriptContext(FightObjectSilencedEvent evt)
        {
            // Returns null after a warning when the object cannot be found.
            Option<FightObject> fightObject = OmgMain.GetFightObject<FightObject>(evt.ConcernedFightObject);
            if (fightObject.HasValue)
            {
                return new ScriptContextIsoObject(evt, fightObject.Value);
            }
            else
            {
                UnityEngine.Debug.LogWarning("FightObjectSilencedExecutor: Could not find FightObject " + evt.ConcernedFightObject + ".");
            }

            return null;
        }

        protected override IEnumerator Execute(FightObjectSilencedEvent evt, GameEvent parent)
        {
            ScriptContextIsoObject context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            // Without a context the view flag is not set and no script plays, but base.Execute
            // still runs.
            if (context != null)
            {
                FightObject fightObject = (FightObject)context.isoObject;
                fightObject.IsSilenced = true;

                ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventEffect.Silenced);
                // A missing Silenced script leaves only the flag change on the view.
                if (null != script)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, context);
                }
            }
            

            yield return base.Execute(evt, parent);
        }
    }
}
