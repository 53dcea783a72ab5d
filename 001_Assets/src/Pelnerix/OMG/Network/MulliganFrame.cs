/*
 * Follows the mulligan phase for both players. When the player's result or the opponent's result
 * arrives, its listener coroutine runs first, then a done flag is set and TryTerminated is called.
 * TryTerminated raises OnMulliganDone once both results are in, or OnWaitForOpponent if only the
 * player's result is in. End warnings pass the remaining time in milliseconds on to listeners.
 * MulliganChoiceCmd sends the player's chosen cards to the game service.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using Pelnerix.Framework.Helpers.Extensions;

namespace Pelnerix.OMG.Network
{
    public class MulliganFrame : MessageFrame
    {
        public event Func<IList<int>, IList<int>, IList<int>, IEnumerator> OnPlayerMulliganDone;
        public event Func<IList<int>, int, IEnumerator> OnOpponentMulliganDone;
        public event Action<float> OnEndWarning;
        public event Action OnWaitForOpponent;
        public event Action OnMulliganDone;

        private bool m_opponentTerminated;
        private bool m_terminated;

        public MulliganFrame(IOmgConnection connection)
            : base(connection)
        {
            this.WhenReceiveEnqueue<MulliganDoneByOpponentEvent>(OnMulliganDoneByOpponentEvent);
            this.WhenReceiveEnqueue<MulliganDoneEvent>(OnMulliganDoneEvent);
            this.WhenReceiveEnqueue<MulliganWarnEndEvent>(OnMulliganWarnEndEvent);
        }

        private IEnumerator OnMulliganDoneEvent(MulliganDoneEvent msg)
        {
            IList<int> removedIds = msg.CardRemovedIdsList;
            IList<int> addedIds = msg.CardAddedIdsList;
            IList<int> givenIds = msg.AdditionalCardsIdsList;

            if (OnPlayerMulliganDone != null)
            {
                // The listener's coroutine is yielded first, so the done flag is set only after
                // it.
                yield return OnPlayerMulliganDone(removedIds, addedIds, givenIds);
            }

            m_terminated = true;
            TryTerminated();
        }

        private IEnumerator OnMulliganDoneByOpponentEvent(MulliganDoneByOpponentEvent msg)
        {
            IList<int> cardIdList = msg.FinalCardsIdsList;

            if (OnOpponentMulliganDone != null)
            {
                yield return OnOpponentMulliganDone(cardIdList, msg.CardsChangedCount);
            }

            m_opponentTerminated = true;
            TryTerminated();
        }

        private IEnumerator OnMulliganWarnEndEvent(MulliganWarnEndEvent msg)
        {
            OnEndWarning.SafeInvoke(msg.TimeRemainingMs);
            yield return null;
        }


        /// <summary>
        /// Nothing happens until the player's own result is in. If the opponent's result arrives
        /// first it raises nothing, and the player's result later raises OnMulliganDone directly.
        /// </summary>
        private void TryTerminated()
        {
            if (!m_terminated)
                return;

            if (m_opponentTerminated)
                OnMulliganDone.SafeInvoke();
            else
                OnWaitForOpponent.SafeInvoke();
        }

        public void MulliganChoiceCmd(IEnumerable<CardInstanceId> cards)
        {
            // Each CardInstanceId is reduced to its Value before being added to the command.
            MulliganChoiceCmd cmd = Pelnerix.OMG.Games.GamesInitPublicProtocol.MulliganChoiceCmd.CreateBuilder().AddRangeCardIds(cards.Select(c => c.Value).ToArray()).Build();
            m_connection.Send(cmd, OmgServerConnection.GAME_SERVICE_ID);
        }
    }
}
