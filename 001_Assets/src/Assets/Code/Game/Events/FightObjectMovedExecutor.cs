/*
 * Moves a fight object in two parts: ExecuteImmediate writes the destination into the synchronized
 * board state, and Execute animates the view. Execute runs the OnBeforeMove handlers, then snaps
 * the view to the event's start coordinates. It then plays the script matching the movement type
 * and runs the OnAfterMove handlers. Each movement type falls back to placing the view directly on
 * the destination when its script is missing. The context holding the object and destination
 * vector is created by CreateScriptContext and read back from GameEventLogicExecutor.ContextStack.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using static Pelnerix.OMG.Games.Common;
using Pelnerix.OMG.Games.Data.Events;
using Pelnerix.Core;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class FightObjectMovedExecutor : EventExecutor<FightObjectMovedEvent>
    {
        #region Events

        /// <summary>
        /// Subscribers return coroutines that Execute waits on through RunEach. The before handlers
        /// run ahead of the start-position reset, and the after handlers run once the movement
        /// script finishes.
        /// </summary>
        public event Func<FightObjectMovedEvent, IEnumerator> OnBeforeMove;
        public event Func<FightObjectMovedEvent, IEnumerator> OnAfterMove;

        #endregion

        private static readonly FightObjectMovedExecutor m_instance = new FightObjectMovedExecutor();
        public static FightObjectMovedExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }


        /// <summary>
        /// The synchronized state gets the destination here, while the view is moved separately in
        /// Execute. A missing state entry is logged as a warning and otherwise ignored, and
        /// base.ExecuteImmediate runs in both cases.
        /// </summary>
        protected override void ExecuteImmediate(FightObjectMovedEvent evt, GameEvent parent)
        {
            // Update the FightObjectSynchronizedState immediately with the new coordinates.
            FightObjectSynchronizedState fightObjectState = OmgMain.BoardSynchronizedState.Get(evt.ConcernedFightObject);
            if (fightObjectState != null)
            {
                fightObjectState.coords = evt.To;
            }
            else
            {
                UnityEngine.Debug.LogWarning("FightObjectMovedExecutor: Could not find FightObjectSynchronizedState #" + evt.ConcernedFightObject + ".");
            }

            base.ExecuteImmediate(evt, parent);
        }

        protected override ScriptContext CreateScriptContext(FightObjectMovedEvent evt)
        {
            // Returns null after a warning when the object cannot be found. Otherwise the context
            // carries the destination as a vector for the movement scripts.
            Option<FightObject> fightObjectOpt = OmgMain.GetFightObject<FightObject>(evt.ConcernedFightObject);
            if (fightObjectOpt.HasValue)
            {
                return new ScriptContextIsoObjectMovement(evt, fightObjectOpt.Value, evt.To.ToVector());
            }
            else
            {
                UnityEngine.Debug.LogWarning("FightObjectMovedExecutor: Could not find FightObject " + evt.ConcernedFightObject + ".");
            }

            return null;
        }

        protected override IEnumerator Execute(FightObjectMovedEvent evt, GameEvent parent)
        {
            ScriptContextIsoObjectMovement scriptContext = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObjectMovement>(evt);
            // With no context, neither the handlers nor the movement run, but base.Execute still
            // does.
            if (scriptContext != null)
            {
                FightObject fightObject = (FightObject)scriptContext.isoObject;

                if (null != OnBeforeMove)
                {
                    yield return RunEach(OnBeforeMove, evt);
                }

                // Force start position before script update.
                fightObject.LocalIsoPosition = evt.From.ToVector();


                // The start-position reset above runs after the OnBeforeMove handlers, so any
                // position they set is overwritten. A movement type other than the four listed
                // throws, which ends the coroutine before OnAfterMove and base.Execute.
                switch (evt.MoveType)
                {
                    case MovementType.WALK:
                        yield return ExecuteMove(evt, fightObject, scriptContext);
                        break;

                    case MovementType.RUN:
                        yield return ExecuteRun(evt, fightObject, scriptContext);
                        break;

                    case MovementType.TELEPORT:
                        yield return ExecuteTeleport(evt, fightObject, scriptContext);
                        break;

                    case MovementType.SLIDE:
                        yield return ExecuteSlide(evt, fightObject, scriptContext);
                        break;

                    default:
                    {
                        throw new Exception("FightObjectMovedExecutor: Unhandled MovementType.");
                    }
                }

                if (null != OnAfterMove)
                {
                    yield return RunEach(OnAfterMove, evt);
                }
            }

            yield return base.Execute(evt, parent);
        }


        /// <summary>
        /// Walk plays the Move script in the shared context, or sets the view to the destination
        /// when no Move script is registered.
        /// </summary>
        private IEnumerator ExecuteMove(FightObjectMovedEvent evt, FightObject fightObject, ScriptContextIsoObjectMovement scriptContext)
        {
            ScriptSequence moveScript = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.Move);
            if (null != moveScript)
            {
                yield return OmgMain.ScriptManager.ExecuteScript(moveScript, scriptContext);
            }
            else
            {
                fightObject.LocalIsoPosition = evt.To.ToVector();
            }
        }

        /// <summary>
        /// Run uses the Charge script, with the same direct-placement fallback.
        /// </summary>
        private IEnumerator ExecuteRun(FightObjectMovedEvent evt, FightObject fightObject, ScriptContextIsoObjectMovement scriptContext)
        {
            ScriptSequence chargeScript = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.Charge);
            if (null != chargeScript)
            {
                yield return OmgMain.ScriptManager.ExecuteScript(chargeScript, scriptContext);
            }
            else
            {
                fightObject.LocalIsoPosition = evt.To.ToVector();
            }
        }

        /// <summary>
        /// Teleport uses the Teleport script, with the same direct-placement fallback.
        /// </summary>
        private IEnumerator ExecuteTeleport(FightObjectMovedEvent evt, FightObject fightObject, ScriptContextIsoObjectMovement scriptContext)
        {
            ScriptSequence teleportScript = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.Teleport);
            if (null != teleportScript)
            {
                yield return OmgMain.ScriptManager.ExecuteScript(teleportScript, scriptContext);
            }
            else
            {
                fightObject.LocalIsoPosition = evt.To.ToVector();
            }
        }

        /// <summary>
        /// Slide uses the Slide script, with the same direct-placement fallback.
        /// </summary>
        private IEnumerator ExecuteSlide(FightObjectMovedEvent evt, FightObject fightObject, ScriptContextIsoObjectMovement scriptContext)
        {
            ScriptSequence slideScript = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.Slide);
            if (null != slideScript)
            {
                yield return OmgMain.ScriptManager.ExecuteScript(slideScript, scriptContext);
            }
            else
            {
                fightObject.LocalIsoPosition = evt.To.ToVector();
            }
        }
    }
}
