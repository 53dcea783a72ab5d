/*
 * Marks the fight's turn state as my movement while this state is active, and resets it to None on
 * exit if FightInfo still exists.
 */
using System.Collections;
using Pelnerix.Core;

namespace Assets.Code.Game.Main.FightStates
{
	public class MyMovementPhaseState : FightStateBehaviour
	{
		public MyMovementPhaseState()
		{
		}

		public override IEnumerator Enter()
		{
			OmgMain.FightInfo.TurnState = FightInfo.FightTurnState.MyMovement;
			yield break;
		}

		protected override IEnumerator Terminate(bool transition, Option<FightStateBehaviour> nextState)
		{
			if (OmgMain.FightInfo != null)
			{
				OmgMain.FightInfo.TurnState = FightInfo.FightTurnState.None;
			}
			yield break;
		}
	}
}
