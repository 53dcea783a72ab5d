/*
 * Sets the fight's turn state to opponent movement while active and back to None on exit when
 * FightInfo still exists. It is declared outside the FightStates namespace but derives from
 * FightStateBehaviour.
 */
using System.Collections;
using Pelnerix.Core;

public class OpponentMovementPhaseState : Assets.Code.Game.Main.FightStates.FightStateBehaviour
{
	public OpponentMovementPhaseState()
	{
	}

	public override IEnumerator Enter()
	{
		OmgMain.FightInfo.TurnState = Assets.Code.Game.Main.FightInfo.FightTurnState.OpponentMovement;
		yield break;
	}

	protected override IEnumerator Terminate(bool transition, Option<Assets.Code.Game.Main.FightStates.FightStateBehaviour> nextState)
	{
		if (OmgMain.FightInfo != null)
		{
			OmgMain.FightInfo.TurnState = Assets.Code.Game.Main.FightInfo.FightTurnState.None;
		}
		yield break;
	}
}
