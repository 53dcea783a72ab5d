/*
 * Plays the attack animation for one attacker in a fight and the hit reaction on its defender.
 * CreateScriptContext builds the context around the attacker and falls back to the base context
 * when the attacker is missing. Execute runs the single-attack script only when the parent fight
 * does not attack simultaneously, then picks a summon or dofus hit script for the defender. Hit
 * scripts run in the context DamageExecutor builds for the DamageEvent this attack triggered
 * against the defender, so no hit plays when that child event is absent.
 */
using System.Collections;
using System.Collections.Generic;
using Pelnerix.OMG.Games.Data.Events;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class FightAttackExecutor : EventExecutor<FightAttackEvent>
    {
        private static readonly FightAttackExecutor m_instance = new FightAttackExecutor();
        public static FightAttackExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        protected override ScriptContext CreateScriptContext(FightAttackEvent evt)
        {
            FightObject fightObject = OmgMain.Playground.Board.GetFightObject(evt.Attacker);
            if (null != fightObject)
            {
                return new ScriptContextIsoObject(evt, fightObject);
            }
            else
            {
                UnityEngine.Debug.LogError("FightAttackExecutor: Could not find FightObject " + evt.Attacker + ".");
                return base.CreateScriptContext(evt);
            }
        }

        protected override IEnumerator Execute(FightAttackEvent evt, GameEvent parent)
        {
            // If no ScriptContextIsoObject is found for the event, all scripts here are skipped
            // and only base.Execute runs.
            ScriptContextIsoObject scriptContext = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            if (scriptContext != null)
            {
                // The parent is expected to be a FightStartedEvent; another type makes this cast
                // throw.
                FightStartedEvent fightStartedEvent = (FightStartedEvent)parent;
                if (!fightStartedEvent.SimultaneousAttacks)
                {
                    // Simultaneous attacks skip this per-attacker script, but the hit scripts
                    // below play either way.
                    ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.SummonFightSingle);
                    yield return OmgMain.ScriptManager.ExecuteScript(script, scriptContext);
                }

                FightObject defenderObject = OmgMain.Playground.Board.GetFightObject(evt.Defender);

                // Defenders that are neither a summon nor a dofus get no hit script.
                if (defenderObject is SummonController)
                {
                    ScriptSequence hitScript = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.SummonHit);
                    if (null != hitScript)
                    {
                        DamageEvent damageEvent = GetChildDamageEvent(evt);
                        if (damageEvent != null)
                        {
                            ScriptContext damageContext = DamageExecutor.Instance.CreateScriptContext(damageEvent);
                            yield return OmgMain.ScriptManager.ExecuteScript(hitScript, damageContext);
                        }
                    }
                }
                else if (defenderObject is DofusView)
                {
                    ScriptSequence hitScript = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.DofusHit);
                    if (null != hitScript)
                    {
                        DamageEvent damageEvent = GetChildDamageEvent(evt);
                        if (damageEvent != null)
                        {
                            ScriptContext damageContext = DamageExecutor.Instance.CreateScriptContext(damageEvent);
                            yield return OmgMain.ScriptManager.ExecuteScript(hitScript, damageContext);
                        }
                    }
                }
            }

            yield return base.Execute(evt, parent);
        }

        /// <summary>
        /// Scans the triggered child events in order and returns the first DamageEvent whose
        /// concerned fight object is this attack's defender, or null when none exists.
        /// </summary>
        protected DamageEvent GetChildDamageEvent(FightAttackEvent evt)
        {
            if (evt.HasTriggeredEvents())
            {
                var triggeredEvents = evt.TriggeredEvents;
                for (int i = 0, size = triggeredEvents.Count; i < size; i++)
                {
                    var damageEvent = triggeredEvents[i] as DamageEvent;
                    if (damageEvent != null && damageEvent.ConcernedFightObject == evt.Defender)
                    {
                        return damageEvent;
                    }
                }
            }

            return null; // didn't found my damage event
        }
    }
}
