/*
 * Drives the client while the opponent takes its turn. The constructor hooks the shared card-drag
 * error event to show an opponent-turn message and registers queued handlers for play-card success
 * and end-of-turn warnings. When the opponent is not the AI, it also starts a coroutine that keeps
 * previewing random cards in the opponent's hand. Dispose undoes this, then calls the base
 * Dispose.
 */
using System.Collections;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using static Pelnerix.OMG.Games.GamesPlayingPublicProtocol;
using Pelnerix.Framework.i18n;
using UnityEngine;
using Pelnerix.Framework.Helpers.Extensions;

namespace Pelnerix.OMG.Network
{
    /// <summary>
    /// This frame lasts during the Opponent(IA or not) turn
    /// </summary>
    public class OpponentTurnFrame : MessageFrame
    {
        /// <summary>
        /// Delays are in seconds and are drawn with the float Random.Range: 0.5 to 3 s before each
        /// preview, and 0.5 to 3 s for how long the preview stays shown.
        /// </summary>
        private static readonly float WAIT_MIN_BETWEEN_PREVIEW_CARD = 0.5f;
        private static readonly float WAIT_MAX_BETWEEN_PREVIEW_CARD = 3f;
        private static readonly float WAIT_MIN_PREVIEW_CARD = 0.5f;
        private static readonly float WAIT_MAX_PREVIEW_CARD = 3f;

        /// <summary>
        /// The coroutine handle is kept so Dispose can stop the loop; the handle is set back to
        /// null when the loop ends.
        /// </summary>
        private Coroutine m_simulateActivityCouroutine;
        System.Action m_cancelOverlay;

        public OpponentTurnFrame(IOmgConnection connection) : base(connection)
        {
            GameSingleton.Instance.OnCardDragError += OnCardDragError;
            //Register receive
            WhenReceiveEnqueue<PlayCardSuccessEvent>(OnPlayCardSuccessEvent);

            WhenReceiveEnqueue<WarnEndOfTurnEvent>(OnWarnEndOfTurnEvent);
            HandView handView = OmgMain.GetHandView(FightSide.Opponent);

            // Fake activity runs only against a human opponent; against the AI no coroutine starts
            // and the handle stays null.
            if (!OmgMain.FightInfo.OpponentIsIA)
            {
                m_simulateActivityCouroutine = StartCoroutine(SimulateExamineCard(handView));
            }
        }

        private void OnCardDragError(CardView cardView, bool dragEnable)
        {
            string tooltipText = GameSingleton.GetText(i18nTextKey.OPPONENT_TURN);
            PopupInfoUI.DisplayInGameError(tooltipText, 1.0f);
        }

        private IEnumerator SimulateExamineCard(HandView hand)
        {
            while (true)
            {
                yield return new WaitForSeconds(Random.Range(WAIT_MIN_BETWEEN_PREVIEW_CARD, WAIT_MAX_BETWEEN_PREVIEW_CARD));
                if (null == hand)
                {
                    break;
                }
                // The int Random.Range excludes its maximum, so with 5 cards the index is 0 to 4;
                // the CardCount > 0 check keeps that range non-empty.
                if (hand.CardCount > 0)
                {
                    hand.StartCardPreview(Random.Range(0, hand.CardCount));
                    yield return new WaitForSeconds(Random.Range(WAIT_MIN_PREVIEW_CARD, WAIT_MAX_PREVIEW_CARD));
                    if (null == hand)
                    {
                        break;
                    }
                    hand.StopCardPreview();
                }
            }
            m_simulateActivityCouroutine = null;
        }

        public override void Dispose()
        {
            // The subscription made in the constructor must be removed here, or it would stay on
            // the shared instance and keep firing after this frame is gone.
            GameSingleton.Instance.OnCardDragError -= OnCardDragError;
            if (null != m_simulateActivityCouroutine)
            {
                StopCoroutine(m_simulateActivityCouroutine);
                m_simulateActivityCouroutine = null;
            }
            m_cancelOverlay.SafeInvoke();
            m_cancelOverlay = null;

            // This ends a preview the coroutine may have left open when it was stopped mid-wait.
            // It is skipped when FrontGameUI is absent.
            if (OmgMain.FrontGameUI)
            {
                HandView handViewOpponent = OmgMain.GetHandView(FightSide.Opponent);
                handViewOpponent.StopCardPreview();
            }


            base.Dispose();
        }


        private IEnumerator OnPlayCardSuccessEvent(PlayCardSuccessEvent msg)
        {

            yield return null;
        }

        private IEnumerator OnWarnEndOfTurnEvent(WarnEndOfTurnEvent msg)
        {
            yield break;
        }
    }
}
