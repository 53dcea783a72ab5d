/*
 * While active, this state owns a MyTurnFrame created by the parent state machine, sets the turn
 * state to MyTurn and tells the chat, if there is one, that the turn began. Terminate disposes the
 * frame and resets the turn state to None.
 */
using System.Collections;
using Pelnerix.Core;
using Pelnerix.OMG.Network;
using Assets.Code.Core.FSM;
using UnityEngine;

namespace Assets.Code.Game.Main.FightStates
{
	public class MyTurnFightState : FightStateBehaviour
	{
		private MyTurnFrame m_frame;

		public MyTurnFightState()
		{
		}

		public override IEnumerator Enter()
		{
			// Entering twice without Terminate disposes the leftover frame before a new one
			// replaces it.
			if (this.m_frame != null)
			{
				UnityEngine.Debug.LogError("Enter in MyTurnState when already in MyTurnState WTF!!");
				this.m_frame.Dispose();
			}
			this.m_frame = (this.StateMachine as IFightStateMachine).CreateMyTurnFrame();
			OmgMain.FightInfo.TurnState = FightInfo.FightTurnState.MyTurn;
			if (OmgMain.Chat != null)
			{
				OmgMain.Chat.NotifyMyTurn();
			}
			yield break;
		}

		protected override IEnumerator Terminate(bool transition, Option<FightStateBehaviour> nextState)
		{
			StateBehaviour<FightStateBehaviour>.Dispose<MyTurnFrame>(ref this.m_frame);
			if (OmgMain.FightInfo != null)
			{
				OmgMain.FightInfo.TurnState = FightInfo.FightTurnState.None;
			}
			yield break;
		}
	}
}
