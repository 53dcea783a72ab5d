using System.Collections;
using Pelnerix.Core;

namespace Assets.Code.Game.Main
{
    /// <summary>
    /// The tournament screen, reached from the main menu or after a tournament match: it shows the
    /// tournament's current step with the selected deck, and its return button leads back to the
    /// main menu.
    /// </summary>
    public class TournamentState : MainStateBehaviour
    {
        private TournamentUI m_ui;

        public override IEnumerator Enter()
        {
            yield return base.Enter();

            UICreator uiCreator = UICreator.Instance;
            yield return uiCreator.CreateUIAsync<TournamentUI>(ResourcesLoader.UIMenu.TournamentUI, UICreator.CanvasLevel.Standard);
            m_ui = uiCreator.GetUI<TournamentUI>(ResourcesLoader.UIMenu.TournamentUI);
            m_ui.OnReturnClick += OnReturn;
            m_ui.Open();

            switch (TournamentStateModel.Step)
            {
                case com.pelnerix.omg.data.TournamentStep.ReadyToFight:
                    yield return m_ui.OpenReadyToFight(TournamentStateModel.Results);
                    break;
                case com.pelnerix.omg.data.TournamentStep.TournamentResult:
                    yield return m_ui.OpenResult(TournamentStateModel.Results, TournamentStateModel.WheelTokens);
                    break;
                default:
                    yield return m_ui.OpenSubscription(TournamentStateModel.TournamentPrice);
                    break;
            }
        }

        private void OnReturn()
        {
            Goto<MainMenuState>();
        }

        protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState)
        {
            if (m_ui != null)
            {
                m_ui.OnReturnClick -= OnReturn;
                yield return CloseUI(m_ui, transition);
                m_ui = null;
            }
        }
    }
}
