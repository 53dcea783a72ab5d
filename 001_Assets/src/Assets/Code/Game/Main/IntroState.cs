/*
 * Intro main state that plays the intro video once, opens the intro UI, and then runs a nested
 * LoginState as a child object until it finishes. After login it initializes the game singleton,
 * with progress shown on the intro UI. It then routes like InitializationState: to FightState on a
 * match reconnection, or to the main or tutorial menu.
 */
using System.Collections;
using Pelnerix.Core;
using Pelnerix.Core.UI.VideoPlayer;
using Pelnerix.OMG.Network;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using Assets.Code.Game.Extensions;

namespace Assets.Code.Game.Main
{
	public class IntroState : MainStateBehaviour
	{
		// Déclaration des boolenaes disponibles pour l'ensemble des Dev
		private bool USE_START_BUTTON = false;

		private LoginState m_loginState;
		private IntroUI m_introUI;
		public override IEnumerator Enter()
		{

			// The preference is cleared and saved before playing, so the video shows only on the
			// first start.
			if (PlayerPreferences.DisplayVideoOnStart)
			{
				PlayerPreferences.DisplayVideoOnStart = false;
				PlayerPreferences.Save();

				VideoPlayer.PlayFullScreenMovie("intro/intro");
				while (VideoPlayer.IsRunning)
					yield return null;
			}

			m_introUI = UICreator.Instance.CreateUI<IntroUI>(ResourcesLoader.UIMenu.IntroUI, false, UICreator.CanvasLevel.Standard);

			yield return StartCoroutine(m_introUI.OpenCoroutine());

			// Process is started, not awaited, so Enter returns as soon as the intro UI is open.
			StartCoroutine(Process());
		}

		protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState)
		{
			if (USE_START_BUTTON)
			{
				m_introUI.OnStart -= GotoNextState;
			}

			yield return CloseUI(m_introUI, transition);
		}

		private IEnumerator Process()
		{
			var go = new UnityEngine.GameObject("LoginState");
			go.transform.SetParent(transform, false);
			m_loginState = go.AddComponent<LoginState>();
			m_loginState.IntroMode = true;

			// The child LoginState is driven by hand: it is entered, polled each frame until
			// IsFinished, exited, and then its object is destroyed.
			yield return StartCoroutine(m_loginState.Enter());


			while (!m_loginState.IsFinished)
				yield return null;

			yield return StartCoroutine(m_loginState.Exit());

			UnityEngine.Object.Destroy(m_loginState.gameObject);

			yield return m_introUI.ShowProgressBarCoroutine();

			yield return GameSingleton.Instance.Initialize(OnProgressCallback);

			m_introUI.HideProgressBar();

			if (!GameSingleton.IsInitialized)
				yield break;

			if (GameSingleton.Instance.CanvasUITop)
			{
				UICreator.Instance.CurrencyCount.Hide = true;
			}

			// Routing waits until the intro UI is idle.
			while (!m_introUI.IsIdle())
				yield return new UnityEngine.WaitForEndOfFrame();

			if (GameSingleton.Instance.MatchReconnection)
			{
				m_introUI.Close();

				Goto<FightState>();
				OmgMain.Connection.Send(RecoInMatchCmd.DefaultInstance, OmgServerConnection.GAME_SERVICE_ID);
			}
			else
			{
				if (GameSingleton.Instance.MatchForfeit)
				{
					new Network.MatchForfeitFrame(OmgMain.Connection);
				}

				// With the start button, the UI waits for OnStart, which Terminate unsubscribes
				// again. Otherwise, the next state is chosen at once.
				if (USE_START_BUTTON)
				{
					m_introUI.ShowStartButton();
					m_introUI.OnStart += GotoNextState;
				}
				else
				{
					GotoNextState();
				}
			}
		}

		private void GotoNextState()
		{
			if (OmgMain.PlayerProfile.TutoStep.IsAfterMatchTutorial())
				Goto<MainMenuState>();
			else
				Goto<TutoMenuState>();
		}

		protected void OnProgressCallback(float value, string text)
		{
			m_introUI.UpdateProgressBar(value, text);
		}

		public void OpenUI()
		{
			m_loginState.OpenUI();
		}
	}
}
