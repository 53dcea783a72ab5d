/*
 * Drives a fight through its states: mulligan, start, turn and movement phases for each side, and
 * the end. Server-driven calls pick the next state by turning a player index into a side through
 * OmgMain.FightInfo, so that info must be set before turns begin. The machine owns a FightFrame,
 * created on Awake and disposed on Stop or OnDestroy. The generic base lets a subclass choose the
 * mulligan state type and the frames, and the concrete class builds its frames on
 * OmgMain.Connection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG.Network;
using Assets.Code.Core.FSM;
using JetBrains.Annotations;

namespace Assets.Code.Game.Main.FightStates
{
    public class FightStateMachine : FightStateMachine<MulliganState>
    {
        public override FightFrame CreateFightFrame()
        {
            return new FightFrame(OmgMain.Connection, this);
        }

        public override MyTurnFrame CreateMyTurnFrame()
        {
            return new MyTurnFrame(OmgMain.Connection);
        }

        public override OpponentTurnFrame CreateOpponentTurnFrame()
        {
            return new OpponentTurnFrame(OmgMain.Connection);
        }
    }

    public abstract class FightStateMachine<M> : StateMachine<FightStateBehaviour>, IFightStateMachine where M : MulliganState
    {
        /// <summary>
        /// Raised by Stop after the end state is entered and before the frame is disposed.
        /// </summary>
        public Action OnTerminated;

        /// <summary>
        /// Handles the fight, reception of server messages and transmission to the server.
        /// </summary>
        private FightFrame m_frame;

        public abstract FightFrame CreateFightFrame();

        public abstract MyTurnFrame CreateMyTurnFrame();

        public abstract OpponentTurnFrame CreateOpponentTurnFrame();

        private void Awake()
        {
            StartFight();
        }

        /// <summary>
        /// Inits the FightFrame.
        /// </summary>
        public void StartFight()
        {
            m_frame = CreateFightFrame();
        }

        /// <summary>
        /// Waits for server message.
        /// There is only one path from the start: the mulligan.
        /// </summary>
        /// <param name="cards">Cards given by the server.</param>
        public void GotoMulligan(List<CardInstance> cards)
        {
            // A second mulligan message while the machine is already in the mulligan state only
            // replaces its cards; the state is not re-entered and Init is not called again.
            if (CurrentState is M)
            {
                (CurrentState as M).setCards(cards);
                return;
            }
            var mulliganState = Goto<M>();
            mulliganState.Init(cards);
        }

        public void GotoStartFight()
        {
            // Repeat calls are ignored, so the start state is entered only once.
            if (CurrentState is StartFightState)
            { return; }

            Goto<StartFightState>();
        }

        /// <param name="playerIdx">Index of the player whose turn starts.</param>
        public void GotoNextTurn(int playerIdx)
        {
            // While the component is disabled, turn changes are dropped; an index matching neither
            // fighter makes GetSide throw.
            if (!enabled) { return; }

            if (OmgMain.FightInfo.GetSide(playerIdx) == FightSide.Allied)
            {
                Goto<MyTurnFightState>();
            }
            else
            {
                Goto<OpponentTurnFightState>();
            }
        }

        public void GotoNextMovement(int playerIndex)
        {
            if (!enabled) { return; }

            if (OmgMain.FightInfo.GetSide(playerIndex) == FightSide.Allied)
            {
                Goto<MyMovementPhaseState>();
            }
            else
            {
                Goto<OpponentMovementPhaseState>();
            }
        }

        public void GotoEndOfGame()
        {
            if (CurrentState is EndFightState) { return; }

            Goto<EndFightState>();
        }

        /// <summary>
        /// Order matters: the end state is entered first, then listeners are notified, then the
        /// frame is disposed, so listeners still see a live FightFrame.
        /// </summary>
        public void Stop()
        {
            GotoEndOfGame();
            OnTerminated.SafeInvoke();
            DestroyFrame();
        }

        [UsedImplicitly]
        protected override void OnDestroy()
        {
            base.OnDestroy();
            DestroyFrame();
        }

        private void DestroyFrame()
        {
            // Setting the field to null after Dispose makes a second call, such as OnDestroy after
            // Stop, do nothing.
            if (m_frame != null)
            {
                m_frame.Dispose();
                m_frame = null;
            }
        }

        public FightFrame FightFrame => m_frame;

        IEnumerator IFightStateMachine.Terminate(bool transition)
        {
            return Terminate(transition);
        }

        FightStateBehaviour IFightStateMachine.CurrentState => CurrentState;
    }
}
