using System;
using System.Collections;
using Assets.Code.Game.Extensions;
using Assets.Code.Game.Main.TutoStates;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG.Network;
using Option = Pelnerix.Core.Option<Assets.Code.Game.Main.MainStateBehaviour>;

namespace Assets.Code.Game.Main
{
	/// <summary>
	/// The tutorial's tournament screen between the tutorial fights. Closing it starts the fight
	/// of the saved step; once the tutorial fights are over it leads to the main menu instead.
	/// </summary>
	public class TutoMenuState : MainStateBehaviour
	{
		private TutoMenuUI m_ui;
		private MatchMakingFrame m_frame;

		public override Chat.ChatOccupation ChatOccupation => Chat.ChatOccupation.InTutorial;

		public override IEnumerator Enter()
		{
			m_frame = new MatchMakingFrame(OmgMain.Connection);
			m_frame.GameCreationSuccess += OnGameCreated;
			m_frame.GameCreationCancelled += OnGameNotCreated;
			m_frame.GameCreationError += OnGameError;

			yield return UICreator.Instance.CreateUIAsync<TutoMenuUI>(ResourcesLoader.UIMenu.TutoMenuUI, UICreator.CanvasLevel.Standard, null, true);
			m_ui = UICreator.Instance.GetUI<TutoMenuUI>(ResourcesLoader.UIMenu.TutoMenuUI);
			m_ui.Init(OmgMain.PlayerProfile.TutoStep);
			m_ui.onClose += OnMenuClosed;
			m_ui.Open();
		}

		protected override IEnumerator Terminate(bool transition, Option nextState)
		{
			Dispose(ref m_frame);
			if (m_ui != null)
			{
				m_ui.onClose -= OnMenuClosed;
				// The menu is already closed by the player; it is only unloaded.
				yield return CloseUI(m_ui, false);
				m_ui = null;
			}
		}

		private void OnMenuClosed()
		{
			if (OmgMain.PlayerProfile.TutoStep.IsAfterMatchTutorial())
			{
				Goto<MainMenuState>();
				return;
			}
			TutoGame.Create(OmgMain.Connection);
		}

		private void OnGameCreated()
		{
			Goto<TutoFightState>();
		}

		private void OnGameError(Guid error)
		{
			var popup = PopupInfoUI.DisplayAlert(
				GameSingleton.GetText(i18nTextKey.MATCHMAKING_ERROR_CREATION_TITLE),
				GameSingleton.GetText(i18nTextKey.MATCHMAKING_ERROR_CREATION),
				GameSingleton.GetText(i18nTextKey.OK),
				true);
			popup.setOnOkAction(popup.Close);
			OnGameNotCreated();
		}

		/// <summary>The menu opens again so the player can retry.</summary>
		private void OnGameNotCreated()
		{
			if (m_ui != null)
			{
				m_ui.Open();
			}
		}
	}
}
