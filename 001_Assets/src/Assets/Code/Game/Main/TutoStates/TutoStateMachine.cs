/*
 * Fight state machine for tutorials: it uses TutoMulliganState for the mulligan and builds
 * tutorial variants of the fight, own-turn and opponent-turn frames, each on the main connection.
 */
using Pelnerix.OMG.Network;
using Assets.Code.Game.Main.FightStates;

namespace Assets.Code.Game.Main.TutoStates
{
	public class TutoStateMachine : FightStateMachine<TutoMulliganState>
	{

		public override FightFrame CreateFightFrame()
		{
			return new TutoFightFrame(OmgMain.Connection, this);
		}

		public override MyTurnFrame CreateMyTurnFrame()
		{
			return new TutoMyTurnFrame(OmgMain.Connection);
		}

		public override OpponentTurnFrame CreateOpponentTurnFrame()
		{
			return new TutoOpponentTurnFrame(OmgMain.Connection);
		}
	}
}
