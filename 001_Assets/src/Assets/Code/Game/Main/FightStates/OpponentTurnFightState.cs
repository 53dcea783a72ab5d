/*
 * Mirrors the player's turn state for the opponent. It builds an OpponentTurnFrame on the shared
 * connection and sets the turn state to OpponentTurn, and on exit it disposes the frame and resets
 * the turn state.
 */
using System.Collections;
using Pelnerix.Core;
using Pelnerix.OMG.Network;
using Assets.Code.Core.FSM;
using UnityEngine;

namespace Assets.Code.Game.Main.FightStates
{
	public class OpponentTurnFightState : FightStateBehaviour
	{
		private OpponentTurnFrame m_frame;

		public OpponentTurnFightState()
		{
		}

		public override IEnumerator Enter()
		{
			// A frame left from an earlier Enter is disposed before being replaced.
			if (this.m_frame != null)
			{
				UnityEngine.Debug.LogError("Enter in OpponentTurnFightState when already in OpponentTurnFightState WTF!!");
				this.m_frame.Dispose();
			}
			this.m_frame = new OpponentTurnFrame(OmgMain.Connection);
			OmgMain.FightInfo.TurnState = FightInfo.FightTurnState.OpponentTurn;
			yield break;
		}

		protected override IEnumerator Terminate(bool transition, Option<FightStateBehaviour> nextState)
		{
			StateBehaviour<FightStateBehaviour>.Dispose<OpponentTurnFrame>(ref this.m_frame);
			if (OmgMain.FightInfo != null)
			{
				OmgMain.FightInfo.TurnState = FightInfo.FightTurnState.None;
			}
			yield break;
		}
	}
}
