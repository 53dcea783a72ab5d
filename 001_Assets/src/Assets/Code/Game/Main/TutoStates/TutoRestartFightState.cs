using System;
using System.Collections;
using Pelnerix.OMG.Network;
using com.pelnerix.omg.data;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using Option = Pelnerix.Core.Option<Assets.Code.Game.Main.MainStateBehaviour>;

namespace Assets.Code.Game.Main.TutoStates
{
	/// <summary>
	/// The tutorial fight of the saved step: which game the server must create for it.
	/// </summary>
	public static class TutoGame
	{
		public static CreateGameCmd.Types.GameType GameTypeFor(TutorialStep step)
		{
			if (step <= TutorialStep.Tuto1)
				return CreateGameCmd.Types.GameType.TUTORIAL_STEP_1;
			if (step <= TutorialStep.Tuto2Reward)
				return CreateGameCmd.Types.GameType.TUTORIAL_STEP_2;
			return CreateGameCmd.Types.GameType.TUTORIAL_STEP_3;
		}

		/// <summary>Asks the server for the tutorial fight of the player's step; no deck is sent.</summary>
		public static void Create(IOmgConnection connection)
		{
			var cmd = CreateGameCmd.CreateBuilder().SetType(GameTypeFor(OmgMain.PlayerProfile.TutoStep)).Build();
			connection.Send(cmd, OmgServerConnection.GAME_SERVICE_ID);
		}
	}

	/// <summary>
	/// After a lost tutorial fight: the same fight is asked again and entered as soon as the
	/// server has created it; if it cannot be created the player goes back to the tutorial menu.
	/// </summary>
	public class TutoRestartFightState : MainStateBehaviour
	{
		private MatchMakingFrame m_frame;

		public override Chat.ChatOccupation ChatOccupation => Chat.ChatOccupation.InTutorial;

		public override IEnumerator Enter()
		{
			m_frame = new MatchMakingFrame(OmgMain.Connection);
			m_frame.GameCreationSuccess += OnGameCreated;
			m_frame.GameCreationCancelled += OnGameNotCreated;
			m_frame.GameCreationError += OnGameError;
			TutoGame.Create(OmgMain.Connection);
			yield break;
		}

		protected override IEnumerator Terminate(bool transition, Option nextState)
		{
			Dispose(ref m_frame);
			yield break;
		}

		private void OnGameCreated()
		{
			Goto<TutoFightState>();
		}

		private void OnGameError(Guid error)
		{
			OnGameNotCreated();
		}

		private void OnGameNotCreated()
		{
			Goto<TutoMenuState>();
		}
	}
}
