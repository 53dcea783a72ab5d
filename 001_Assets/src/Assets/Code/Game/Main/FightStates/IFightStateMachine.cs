using System.Collections;
using System.Collections.Generic;
using Pelnerix.OMG.Network;

namespace Assets.Code.Game.Main.FightStates
{
    /// <summary>
    /// What the fight frames and states need of a <see cref="FightStateMachine{M}"/>, whatever its
    /// mulligan state.
    /// </summary>
    public interface IFightStateMachine
    {
        FightFrame FightFrame { get; }

        FightStateBehaviour CurrentState { get; }

        MyTurnFrame CreateMyTurnFrame();

        OpponentTurnFrame CreateOpponentTurnFrame();

        void GotoMulligan(List<CardInstance> cards);

        void GotoStartFight();

        void GotoNextTurn(int playerIdx);

        void GotoNextMovement(int playerIndex);

        void GotoEndOfGame();

        void Stop();

        IEnumerator Terminate(bool transition);
    }
}
