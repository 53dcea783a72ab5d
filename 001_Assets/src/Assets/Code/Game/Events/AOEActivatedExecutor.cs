/*
 * Plays an area-effect activation. CreateScriptContext wraps the AoeController found for the
 * event's fight object, or logs a warning and returns null when none exists. Execute first reveals
 * the real card of an opponent's trap through a temporary card view and its own card script. It
 * then runs the shared AoeActivated script with the ScriptContextIsoObject that the context stack
 * holds for this event, and skips that script when the stack has none. Base execution always runs
 * last.
 */
using System.Collections;
using System.Linq;
using Pelnerix.Core;
using Pelnerix.OMG.Games.Data.Events;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using Assets.Code.Game.Main;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Events
{
    public class AOEActivatedExecutor : EventExecutor<AOEActivatedEvent>
    {
        static readonly AOEActivatedExecutor m_instance = new AOEActivatedExecutor();

        public static AOEActivatedExecutor Instance
        {
            get { return m_instance; }
        }

        protected override ScriptContext CreateScriptContext(AOEActivatedEvent evt)
        {
            var aoeControllerOpt = OmgMain.GetFightObject<AoeController>(evt.ConcernedFightObject);
            if (aoeControllerOpt.HasValue)
            {
                return new ScriptContextIsoObject(evt, aoeControllerOpt.Value);
            }

            UnityEngine.Debug.LogWarning("AOEActivatedExecutor: Could not find AoeController " + evt.ConcernedFightObject + ".");
            return null;
        }

        protected override IEnumerator Execute(AOEActivatedEvent evt, GameEvent parent)
        {
            Option<AoeController> aoeControllerOpt = OmgMain.GetFightObject<AoeController>(evt.ConcernedFightObject);


            if (aoeControllerOpt.HasValue)
            {
                AoeController aoeController = aoeControllerOpt.Value;
                // Only a trap owned by the other side gets the reveal, and the whole reveal
                // coroutine finishes before the activation script starts.
                if (!aoeController.IsMine && aoeController.Is(AoeType.Trap))
                {
                    yield return ShowActualTrapCard(evt, aoeController);
                }
            }

            ScriptSequence script = OmgMain.FightObjectScriptDictionary.Get(FightObjectEventScript.AoeActivated);
            if (null != script)
            {
                ScriptContextIsoObject scriptContext = GameEventLogicExecutor.ContextStack.Get<ScriptContextIsoObject>(evt);
                if (scriptContext != null)
                {
                    yield return OmgMain.ScriptManager.ExecuteScript(script, scriptContext);
                }
            }

            yield return base.Execute(evt, parent);
        }

        protected IEnumerator ShowActualTrapCard(AOEActivatedEvent evt, AoeController aoeController)
        {
            var actualTrapTradingCardAsset = GameSingleton.Instance.GetTradingCard((TradingCardId) evt.TradingCardId);
            // The new instance keeps the placed effect's card instance id but takes the asset from
            // the event's trading card id, so the view shows the actual trap card.
            var cardInstance = new CardInstance(aoeController.CardInstance.Id, actualTrapTradingCardAsset);
            var trapCardView = OmgMain.PrefabFactory.CreateCardView(cardInstance, null, null);
            trapCardView.SetCardBack(OmgMain.FightInfo.Opponent.Customisations.cardBack);
            var scriptContext = new ScriptContextCardView(evt, trapCardView);
            // The card view context is pushed under this event so that scripts run for it can
            // resolve the view.
            GameEventLogicExecutor.ContextStack.Push(scriptContext, evt);
            var script = OmgMain.CardScriptDictionary.Get(CardEventScript.OpponentAOEActivated);
            if (script != null)
            {
                yield return OmgMain.ScriptManager.ExecuteScript(script, scriptContext);
            }

            // When the reveal script contains any InstructionPlayCardMovement, the view is not
            // destroyed here; with no script, or no such instruction, it is removed at once.
            if (script == null || !script.Data.Sequence.OfType<InstructionPlayCardMovement>().Any())
            {
                Object.Destroy(trapCardView.gameObject);
            }
        }
    }
}
