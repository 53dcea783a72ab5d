/*
 * Main state that initializes the game singleton and then routes the player. A pending match
 * reconnection goes to FightState and asks the game service to resume the match. Otherwise any
 * forfeit is sent, and the player goes to the main or tutorial menu depending on tutorial
 * progress. If initialization fails, the state stays where it is.
 */
using System.Collections;
using System.Collections.Generic;
using Pelnerix.Core;
using Pelnerix.OMG.Network;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using Assets.Code.Game.Extensions;
using static Pelnerix.Spin.ProxyProtocol;

namespace Assets.Code.Game.Main
{
	public class InitializationState : MainStateBehaviour
	{
		public override IEnumerator Enter()
		{
			yield return GameSingleton.Instance.Initialize();
			if (!GameSingleton.IsInitialized)
				yield break;

			if (GameSingleton.Instance.MatchReconnection)
			{
				Goto<FightState>();
				OmgMain.Connection.Send(RecoInMatchCmd.DefaultInstance, OmgServerConnection.GAME_SERVICE_ID);
			}
			else
			{
				if (GameSingleton.Instance.MatchForfeit)
				{
					new Network.MatchForfeitFrame(OmgMain.Connection);
				}

				GotoMenuState();
			}
		}

		protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState)
		{
			yield break;
		}

		private void GotoMenuState()
		{
			if (OmgMain.PlayerProfile.TutoStep.IsAfterMatchTutorial())
				Goto<MainMenuState>();
			else
				Goto<TutoMenuState>();
		}
	}
}
