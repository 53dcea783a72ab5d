/*
 * Removes a fight object: ExecuteImmediate drops it from the synchronized board state, and Execute
 * plays its removal animation. Execute runs the OnBeforeObjectRemoved handlers and dispatches by
 * the object's runtime type to the summon, AoE or dofus routine. It then runs the
 * OnAfterObjectRemoved handlers. The summon and AoE routines choose between destroyed, transform
 * and clean-removal scripts and take the object off the board after the script ends. The dofus
 * routine instead marks the dofus dead and leaves it on the board.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Games.Common;
using Pelnerix.OMG.Games.Data.Events;
using Pelnerix.Core;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class FightObjectRemovedExecutor : EventExecutor<FightObjectRemovedEvent>
    {
        #region Events

        /// <summary>
        /// Handlers return coroutines that Execute waits on through RunEach, before and after the
        /// type-specific removal.
        /// </summary>
        public event Func<FightObjectRemovedEvent, IEnumerator> OnBeforeObjectRemoved;
        public event Func<FightObjectRemovedEvent, IEnumerator> OnAfterObjectRemoved;

        #endregion

        private static readonly FightObjectRemovedExecutor m_instance = new FightObjectRemovedExecutor();
        public static FightObjectRemovedExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        /// <summary>
        /// Unlike the moved and silenced executors, this override does not call
        /// base.ExecuteImmediate.
        /// </summary>
        protected override void ExecuteImmediate(FightObjectRemovedEvent evt, GameEvent parent)
        {
            OmgMain.BoardSynchronizedState.RemoveFightObject(evt.ConcernedFightObject);
        }

        protected override ScriptContext CreateScriptContext(FightObjectRemovedEvent evt)
        {
            // Returns null after logging an error when the object is not found.
            Option<FightObject> fightObject = OmgMain.GetFightObject<FightObject>(evt.ConcernedFightObject);
            if (fightObject.HasValue)
            {
                return new ScriptContextIsoObject(evt, fightObject.Value);
            }
            else
            {
                UnityEngine.Debug.LogError("FightObjectRemovedExecutor: could not find FightObject " + evt.ConcernedFightObject + ".");
            }

            return null;
        }

        protected override IEnumerator Execute(FightObjectRemovedEvent evt, GameEvent parent)
        {
            // Retrieve script context
            ScriptContextIsoObject scriptContext = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            // Without a context, the handlers and removal scripts are skipped and only
            // base.Execute runs.
            if (scriptContext != null)
            {
                FightObject fightObject = (FightObject)scriptContext.isoObject;

                if (null != OnBeforeObjectRemoved)
                {
                    yield return RunEach(OnBeforeObjectRemoved, evt);
                }

                // Depending on the kind of FightObject we're removing, we execute a different FightObjectEventScript.
                SummonController summon = fightObject as SummonController;
                // Objects that are not a summon, AoE or dofus get only the before and after
                // handlers.
                if (null != summon)
                {
                    yield return ExecuteOnSummon(evt, parent, summon, scriptContext);
                }
                else
                {
                    AoeController aoeController = fightObject as AoeController;
                    if (null != aoeController)
                    {
                        yield return ExecuteOnAoe(evt, parent, aoeController, scriptContext);
                    }
                    else
                    {
                        DofusView dofus = fightObject as DofusView;
                        if (null != dofus)
                        {
                            yield return ExecuteOnDofus(evt, dofus, scriptContext);
                        }
                    }
                }

                if (null != OnAfterObjectRemoved)
                {
                    yield return RunEach(OnAfterObjectRemoved, evt);
                }
            }

            yield return base.Execute(evt, parent);
        }

        public IEnumerator ExecuteOnSummon(FightObjectRemovedEvent evt, GameEvent parent, SummonController summon, ScriptContextIsoObject scriptContext)
        {
            // Prepare the script to play.
            FightObjectEventScript scriptUsage;
            // A kill plays the destroyed script. Otherwise, a removal whose parent is a
            // FightObjectTransformedEvent plays the transform script, and any other removal plays
            // the clean script.
            if (evt.Killed)
            {
                scriptUsage = FightObjectEventScript.SummonDestroyed;
            }
            else
            {
                bool isTransformation = parent is FightObjectTransformedEvent;
                scriptUsage = isTransformation ? FightObjectEventScript.SummonTransform : FightObjectEventScript.SummonDestroyedClean;
            }

            // Disable summon highlight to allow running highlight scripts
            OmgMain.MatchTooltipFactory.DisableSummonHighlight(summon);

            // Execute it.
            ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(scriptUsage);
            // RemoveSummon runs only after this script coroutine finishes, so the summon stays on
            // the board for the whole animation.
            yield return OmgMain.ScriptManager.ExecuteScript(script, scriptContext);

            // Remove the summon from the board.
            OmgMain.Playground.Board.RemoveSummon(summon);
        }

        /// <summary>
        /// Uses the same script choice as for summons with the AoE variants, but has no highlight
        /// step.
        /// </summary>
        public IEnumerator ExecuteOnAoe(FightObjectRemovedEvent evt, GameEvent parent, AoeController aoe, ScriptContextIsoObject scriptContext)
        {
            // Prepare the script to play.
            FightObjectEventScript scriptUsage;
            if (evt.Killed)
            {
                scriptUsage = FightObjectEventScript.AoeDestroyed;
            }
            else
            {
                bool isTransformation = parent is FightObjectTransformedEvent;
                scriptUsage = isTransformation ? FightObjectEventScript.AoeTransform : FightObjectEventScript.AoeDestroyedClean;
            }

            // Execute it.
            ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(scriptUsage);
            // The AoE leaves the board only after the script finishes.
            yield return OmgMain.ScriptManager.ExecuteScript(script, scriptContext);

            // Remove the aoe from the board.
            OmgMain.Playground.Board.RemoveAoe(aoe);
        }

        public IEnumerator ExecuteOnDofus(FightObjectRemovedEvent evt, DofusView dofus, ScriptContextIsoObject scriptContext)
        {
            // Life and the dead flag are set before the death script plays, and the dofus is not
            // removed from the board here.
            dofus.Life = 0;
            dofus.IsDead = true;

            // Prepare the script to play.
            FightObjectEventScript scriptUsage = dofus.Type == DofusType.Player ? FightObjectEventScript.PlayerDef : FightObjectEventScript.Death;

            // Execute it.
            ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(scriptUsage);
            // A Player-type dofus plays the PlayerDef script, and any other type plays Death.
            yield return OmgMain.ScriptManager.ExecuteScript(script, scriptContext);

            // During reconnection, the destroyed effect is also instantiated once the script has
            // run.
            if (ScriptManager.Reconnection)
            {
                // Make its corpse appear instantly.
                dofus.InstantiateDestroyedFx();
            }
        }
    }
}
