/*
 * Sends a PlayerReadyCmd over the game service when the fight starts, unless there is no fight
 * info or the client is a spectator; there is nothing to tear down on exit.
 */
using System.Collections;
using Pelnerix.Core;
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using Pelnerix.OMG.Network;

namespace Assets.Code.Game.Main.FightStates
{
	public class StartFightState : FightStateBehaviour
	{
		public StartFightState()
		{
		}

		public override IEnumerator Enter()
		{
			if (OmgMain.FightInfo != null && !OmgMain.FightInfo.IsSpectator)
			{
				PlayerReadyCmd readyMessage = PlayerReadyCmd.CreateBuilder().Build();
				OmgMain.Connection.Send(readyMessage, OmgServerConnection.GAME_SERVICE_ID, false);
			}
			yield break;
		}

		protected override IEnumerator Terminate(bool transition, Option<FightStateBehaviour> nextState)
		{
			yield break;
		}
	}
}
