/*
 * Applies an XP gain to an evolutive card tracked for the current match and plays an animation on
 * the fight object named by the event. CreateScriptContext resolves that fight object, and Execute
 * reads the stored context back from GameEventLogicExecutor.ContextStack. The card's record is
 * replaced with a new EvolutiveCard built from the summed XP. The level-up or XP-gain effect
 * script is chosen by comparing the old and new levels.
 */
using System.Collections;
using System.Collections.Generic;
using Pelnerix.OMG.Games.Data.Events;
using Pelnerix.Core;
using Assets.Code.Game.EvolutiveCards;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class EvolutiveCardXpGainedExecutor : EventExecutor<EvolutiveCardXpGainedEvent>
    {
        private static readonly EvolutiveCardXpGainedExecutor m_instance = new EvolutiveCardXpGainedExecutor();
        public static EvolutiveCardXpGainedExecutor Instance
        {
            get
            {
                return m_instance;
            }
        }

        /// <summary>
        /// Returns null after logging an error when the fight object is not on the board.
        /// </summary>
        protected override ScriptContext CreateScriptContext(EvolutiveCardXpGainedEvent evt)
        {
            FightObject fightObject = OmgMain.Playground.Board.GetFightObject(evt.ConcernedFightObject);
            if (null != fightObject)
            {
                return new ScriptContextIsoObject(evt, fightObject);
            }
            else
            {
                UnityEngine.Debug.LogError("EvolutiveCardXpGainedExecutor: Could not find FightObject " + evt.ConcernedFightObject + ".");
            }

            return null;
        }

        protected override IEnumerator Execute(EvolutiveCardXpGainedEvent evt, GameEvent parent)
        {
            var modification = evt.Xp;
            // A zero gain, and below an unknown card, both end the coroutine before base.Execute
            // runs.
            if (modification == 0) yield break; // Do nothing.

            var cardId = (EvolutiveCardId)evt.EvolutiveCardId;
            var evolutiveCards = OmgMain.PlayerProfile.EvolutiveCardsInThisMatch;
            EvolutiveCard evolutiveCard;
            if (!evolutiveCards.TryGetValue(cardId, out evolutiveCard)) yield break; // unknown card.

            // The record is rebuilt from the summed XP rather than modified; for example, 40
            // stored XP plus a gain of 15 gives a card built with 55.
            var newCard = new EvolutiveCard(cardId, evolutiveCard.m_xp + modification);
            evolutiveCards[cardId] = newCard;

            // A level change between the old and new records selects the level-up effect;
            // otherwise the plain XP-gain effect plays.
            FightObjectEventEffect type = newCard.m_level != evolutiveCard.m_level ? FightObjectEventEffect.EvolutiveCardLevelUp : FightObjectEventEffect.EvolutiveCardXpGagined;
            ScriptContextIsoObject context = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
            // Without a stored context the profile update still stands, but no script plays.
            if (context != null)
            {
                ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(type);
                if (null != script)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, context);
                }
            }
            
            yield return base.Execute(evt, parent);
        }
    }
}
