/*
 * Runs a tutorial fight on top of the normal fight state. It swaps in a tutorial state machine
 * that starts at the tutorial preparation state. After the base fight load it adds the tutorial
 * and dialog UIs and an executor chosen for the current step, then listens for the server's
 * game-finished message to record the outcome. When the machine terminates, that outcome picks the
 * next state: a win goes to the tutorial menu, anything else to a restart. UnloadFight disposes
 * the executor and frame without null checks, so LoadFight must have completed first.
 */
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using static Pelnerix.OMG.Games.GamesPublicProtocol;
using Pelnerix.OMG.Network;
using Assets.Code.Chat;
using Assets.Code.Game.Main.FightStates;

namespace Assets.Code.Game.Main.TutoStates
{
	public class TutoFightState : FightState
	{
		public override ChatOccupation ChatOccupation => ChatOccupation.InTutorial;
		
		private TutoExecutor m_tutoExecutor;
		private TutoFightFrame m_frame;

		/// <summary>
		/// Defaults to Win, so the player goes to the tutorial menu if the machine terminates
		/// before any game-finished message arrives, or on a result the switch does not handle.
		/// </summary>
		private EndFight m_endFight = EndFight.Win;

		protected override IFightStateMachine CreateFightStateMachine(FightInfo fightInfo = null)
		{
			var machine = gameObject.AddComponent<TutoStateMachine>();
			// Subscribed before the first Goto, so termination always goes through
			// GotoTutoMenuState.
			machine.OnTerminated += GotoTutoMenuState;
			machine.Goto<TutoPrepareFightState>();
			return machine;
		}

		protected override IEnumerator LoadFight(FightInfo fightInfo)
		{
			yield return StartCoroutine(base.LoadFight(fightInfo));
			var uiCreator = UICreator.Instance;
			yield return uiCreator.CreateUIAsync<TutoUI>(ResourcesLoader.UIMenu.TutoUI, UICreator.CanvasLevel.Standard, null, false);
			yield return uiCreator.CreateUIAsync<DialogUI>(ResourcesLoader.UIMenu.TutoDialogUI, UICreator.CanvasLevel.Standard, null, false);
			// Built only once both tutorial UIs exist; the executor type depends on the profile's
			// current tutorial step.
			m_tutoExecutor = createTutoExecutor();
			yield return m_tutoExecutor.Initialize();

			m_frame = new TutoFightFrame(OmgMain.Connection);
			m_frame.onGameFinished += OnGameFinished;
		}

		protected override IEnumerator UnloadFight(bool transition)
		{
			yield return base.UnloadFight(transition);

			UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.TutoUI);
			UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.TutoDialogUI);
			TutoManager.Instance.IsInDialog = false;
			m_tutoExecutor.Dispose();
			m_tutoExecutor = null;
			m_frame.Dispose();
			m_frame = null;
		}

		private void OnGameFinished(GameFinishedEvent msg)
		{
			// WinnerPlayer is compared only when HasWinnerPlayer is set, so a WIN_LOSE result
			// without a winner counts as a loss.
			var allied = msg.HasWinnerPlayer && msg.WinnerPlayer == OmgMain.FightInfo.Allied.Index;
			switch (msg.Result)
			{
				case GameFinishedEvent.Types.Result.WIN_LOSE:
					m_endFight = allied ? EndFight.Win : EndFight.Lose;
					break;
				case GameFinishedEvent.Types.Result.DRAW:
					m_endFight = EndFight.Draw;
					break;
				case GameFinishedEvent.Types.Result.CANCELLED:
					m_endFight = EndFight.Cancelled;
					break;
			}
		}

		private void GotoTutoMenuState()
		{
			if (m_endFight == EndFight.Win)
				Goto<TutoMenuState>();
			else
				Goto<TutoRestartFightState>();
		}

		/// <summary>
		/// Reward steps reuse the executor of their fight: Tuto2Reward runs Tuto2Executor and
		/// Tuto3Reward runs Tuto3Executor. Any other step throws.
		/// </summary>
		private static TutoExecutor createTutoExecutor()
		{
			switch (OmgMain.PlayerProfile.TutoStep)
			{
				case com.pelnerix.omg.data.TutorialStep.Tuto1:
					return new Tuto1Executor();
				case com.pelnerix.omg.data.TutorialStep.Tuto2:
					return new Tuto2Executor();
				case com.pelnerix.omg.data.TutorialStep.Tuto2Reward:
					return new Tuto2Executor();
				case com.pelnerix.omg.data.TutorialStep.Tuto3:
					return new Tuto3Executor();
				case com.pelnerix.omg.data.TutorialStep.Tuto3Reward:
					return new Tuto3Executor();
				default:
					throw new System.ComponentModel.InvalidEnumArgumentException("TutoStep not handled " + OmgMain.PlayerProfile.TutoStep);
			}
		}

		public class TutoFightFrame : MessageFrame
		{
			public event System.Action<GameFinishedEvent> onGameFinished;

			public TutoFightFrame(IOmgConnection connection) : base(connection)
			{
				// Game-finished messages are queued and handled by a coroutine that only raises
				// onGameFinished and then ends.
				WhenReceiveEnqueue<GameFinishedEvent>(Coroutine);
			}

			private IEnumerator Coroutine(GameFinishedEvent gameFinishedEvent)
			{
				onGameFinished.SafeInvoke(gameFinishedEvent);
				yield break;
			}
		}
	}
}
