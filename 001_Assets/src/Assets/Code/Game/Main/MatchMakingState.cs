/*
 * Runs the matchmaking screen as a state. Enter creates a network frame, builds the deck-selection
 * UI through MatchmakingUIHelper, which calls back Initialize and RegisterMatchmakingUIEvent, and
 * prepares the waiting screen. Play or god unlock records the chosen UI, game type and deck, then
 * runs StartMatchCoroutine. That coroutine marks the chat occupation, shows the waiting screen,
 * closes deck selection and calls CreateGame. The frame's success event moves to FightState, while
 * cancel or error reopen deck selection and reset the occupation. The virtual hooks let a subclass
 * replace the server commands, the default game type and the return navigation.
 */
using com.pelnerix.omg.data;
using System;
using System.Collections;
using UnityEngine.Events;
using Pelnerix.OMG.Network;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using Pelnerix.Core;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.FSM;
using Pelnerix.Framework.i18n;
using Assets.Code.Core.Extensions;
using Assets.Code.Chat;

using UnityEngine;

namespace Assets.Code.Game.Main
{
    public class MatchMakingState : MainStateBehaviour, IDeckSelectionState
    {
        /// <summary>
        /// Created in Enter by SetFrame and disposed in Terminate. The create and cancel commands
        /// and their result events all go through it.
        /// </summary>
        private MatchMakingFrame m_frame;

        /// <summary>
        /// These three values are captured when a match starts, so StartMatchCoroutine and
        /// CreateGame use the choice made at click time.
        /// </summary>
        private MatchmakingUI m_currentUI;

        private CreateGameCmd.Types.GameType m_currentGameType;

        private Deck m_selectedDeck;

        protected readonly MatchmakingUIHelper m_matchmakingUIHelper = new MatchmakingUIHelper();

        private WaitVersusUIHelper m_versusUIHelper = new WaitVersusUIHelper();

        /// <summary>
        /// Reported to the chat: InMatchMaking from the start of a match request until cancel or
        /// error, Idle otherwise.
        /// </summary>
        private ChatOccupation m_currentOccupation = ChatOccupation.Idle;
        public override ChatOccupation ChatOccupation
        {
            get { return m_currentOccupation; }
        }

        // Methods

        public virtual void Initialize(MatchmakingUI ui)
        {
            ui.IsMatchmaking = true;
            ui.PlayButtonText = GameSingleton.GetText(i18nTextKey.MATCHMAKING_PLAY);
            ui.TitleText = GameSingleton.GetText(i18nTextKey.MATCHMAKING_TITLE_PARTY);
            ui.DescriptionText = GameSingleton.GetText(i18nTextKey.MATCHMAKING_TITLE_SELECT_GOD);
            ui.AllowDeckEdit = true;
            // Goes through the virtual GetCurrentGameType, so a subclass's default applies to the
            // initial selection.
            ui.setGameType(GetCurrentGameType());
            PlayerRank playerRank = OmgMain.PlayerProfile.PlayerRank;
            ui.setRank(playerRank.Level, playerRank.Ranking);
        }

        /// <summary>
        /// Part of IDeckSelectionState, so that MatchmakingUIHelper can close the selection UI
        /// through this state.
        /// </summary>
        public IEnumerator CloseUI(MatchmakingUI ui, bool transition)
        {
            return base.CloseUI(ui, transition);
        }

        public void GotoDeckBuildingState()
        {
            DeckBuildingState deckBuildingState = StateMachine.Goto<DeckBuildingState>();
            // Records the runtime type, so a subclass records its own type rather than
            // MatchMakingState.
            deckBuildingState.AddPreviousMenu(GetType());
        }

        public void UnlockGod(Deck d)
        {
            m_currentUI = m_matchmakingUIHelper.UI;
            // An unlock request ignores the UI's selected game type and uses the god's unlock game
            // type.
            m_currentGameType = d.God.UnlockGameType();
            m_selectedDeck = d;
            StartCoroutine(StartMatchCoroutine());
        }

        public void RegisterMatchmakingUIEvent(MatchmakingUI ui)
        {
            ui.OnPlayClick += this.OnPlayClick;
            ui.OnReturnClick += this.onReturnClick;
            ui.OnGodSelection += OnGodSelection;
            ui.OnGameTypeSelected += OnGameTypeSelected;
        }



        private void OnGameTypeSelected(CreateGameCmd.Types.GameType type)
        {
            m_currentGameType = type;
            SetLastCurrentGameType();
        }

        private void OnGodSelection(com.pelnerix.omg.data.God obj)
        {
            // Changing god can switch between a locked and an unlocked preconstructed deck, so the
            // game type is recomputed each time.
            m_matchmakingUIHelper.UI.setGameType(GetCurrentGameType());
        }

        public void UnregisterMatchmakingUIEvent(MatchmakingUI ui)
        {
            ui.OnPlayClick -= this.OnPlayClick;
            ui.OnReturnClick -= this.onReturnClick;
            ui.OnGodSelection -= OnGodSelection;
            ui.OnGameTypeSelected -= OnGameTypeSelected;
        }


        // State behaviour

        public override IEnumerator Enter()
        {
            UICreator.Instance.CurrencyCount.Hide = false;
            // The frame and its handlers exist before the UI is created, so no match can start
            // without them.
            this.SetFrame();
            yield return m_matchmakingUIHelper.CreateUI(this);
            yield return m_versusUIHelper.Create();
            yield return null;
        }

        protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState)
        {
            TutoTooltipUI.CloseCurrent(false);

            // The cancel callback is detached first, so the waiting screen cannot trigger a cancel
            // during teardown.
            if (m_versusUIHelper != null && m_versusUIHelper.ui != null)
                m_versusUIHelper.ui.OnWaitCancel = null;

            // The selection UI skips its transition while an opponent is awaited, because
            // StartMatchCoroutine has already closed it.
            yield return m_matchmakingUIHelper.Terminate(transition && !m_versusUIHelper.WaitOpponent);
            // The waiting screen stays up when the next state is FightState; otherwise it is
            // closed here.
            if (!nextState.HasValue || !(nextState.Value is FightState))
                yield return base.CloseUI(m_versusUIHelper.ui, transition);

            m_frame.GameCreationSuccess -= this.onMatchMakingSuccess;
            m_frame.GameCreationCancelled -= this.onMatchMakingCancelled;
            m_frame.GameCreationError -= this.onMatchMakingError;
            Dispose(ref m_frame);
            m_versusUIHelper = null;
        }

        // Frame

        private void SetFrame()
        {
            m_frame = new MatchMakingFrame(OmgMain.Connection);
            m_frame.GameCreationSuccess += this.onMatchMakingSuccess;
            m_frame.GameCreationCancelled += this.onMatchMakingCancelled;
            m_frame.GameCreationError += this.onMatchMakingError;
        }

        // UI Event

        private void OnPlayClick()
        {
            m_currentUI = m_matchmakingUIHelper.UI;
            m_currentGameType = m_currentUI.GameType;
            m_selectedDeck = m_currentUI.Deck;
            StartCoroutine(StartMatchCoroutine());
        }

        private IEnumerator StartMatchCoroutine()
        {
            m_currentOccupation = ChatOccupation.InMatchMaking;
            if (OmgMain.Chat)
                OmgMain.Chat.SetMyOccupation(ChatOccupation);

            // Copies the chosen deck's evolutive cards into the profile for this match before
            // anything else happens.
            OmgMain.PlayerProfile.EvolutiveCardsInThisMatch = OmgMain.PlayerProfile.CopyEvolutiveCardsFromDeck(m_selectedDeck);

            // Disables play, so a second click cannot start another request while this one runs.
            m_currentUI.ButtonPlayInteractable(false);
            if (GameSingleton.Instance.CanvasUITop)
                UICreator.Instance.CurrencyCount.Hide = true;

            // Waits until the waiting screen is filled in and open before it closes deck selection
            // and sends the create command. onCancelClick becomes the screen's cancel action.
            yield return m_versusUIHelper.Open(m_currentGameType, m_selectedDeck, onCancelClick);
            m_currentUI.Close();

            CreateGame(m_currentGameType, m_selectedDeck);

            // The game type is saved only if it is ranked, and then preferences are sent to the
            // server.
            SetLastCurrentGameType();
            PlayerPreferences.SaveOnServer(OmgMain.Connection);
        }

        private void onCancelClick()
        {
            // Disables cancel, so repeated clicks send a single cancel request.
            m_versusUIHelper.CancelButtonInteractable = false;
            CancelGameCreation();
        }

        // Matchmaking events

        private void onMatchMakingError(Guid state)
        {
            var popup = PopupInfoUI.DisplayAlert(
                GameSingleton.GetText(i18nTextKey.MATCHMAKING_ERROR_CREATION_TITLE),
                GameSingleton.GetText(i18nTextKey.MATCHMAKING_ERROR_CREATION),
                GameSingleton.GetText(i18nTextKey.OK),
                true);
            popup.setOnOkAction(() =>
            {
                popup.Close();
            });
            this.onMatchMakingCancelled();
        }

        private void onMatchMakingCancelled()
        {
            // Restores deck selection and hides the waiting screen, which undoes the UI part of
            // StartMatchCoroutine.
            m_matchmakingUIHelper.UI.Open();
            m_versusUIHelper.Close();

            if (GameSingleton.Instance.CanvasUITop)
                UICreator.Instance.CurrencyCount.Hide = false;

            m_currentOccupation = ChatOccupation.Idle;
            if (OmgMain.Chat)
                OmgMain.Chat.SetMyOccupation(ChatOccupation);
        }

        private void onMatchMakingSuccess()
        {
            // Cancel is disabled before the move to FightState, so a late click cannot cancel a
            // game that has been created.
            m_versusUIHelper.CancelButtonInteractable = false;
            Goto<FightState>();
        }

        // UI events

        private void onReturnClick()
        {
            ReturnToLastState();
        }


        protected virtual CreateGameCmd.Types.GameType GetCurrentGameType()
        {
            // Example: if the selected god's preconstructed deck is locked, the god's unlock type
            // is returned. Otherwise the last saved preference is returned, which
            // SetLastCurrentGameType only ever sets to RANDOM_RANKED.
            if (m_matchmakingUIHelper.UI != null && !OmgMain.PlayerProfile.IsPrecoDeckUnlocked(m_matchmakingUIHelper.UI.God))
                return m_matchmakingUIHelper.UI.God.UnlockGameType();
            return PlayerPreferences.LastGameType;
        }

        private void SetLastCurrentGameType()
        {
            // Only ranked games are kept as the default, so friendly or unlock
            // games never replace it.
            if (m_currentGameType == CreateGameCmd.Types.GameType.RANDOM_RANKED)
                PlayerPreferences.LastGameType = m_currentGameType;
        }


        /// <summary>
        /// The base version sends the create command through the frame, and the result arrives
        /// through the frame events hooked in SetFrame.
        /// </summary>
        protected virtual void CreateGame(CreateGameCmd.Types.GameType selectedGameType, Deck selectedDeck)
        {
            m_frame.CreateGameCmd(selectedGameType, selectedDeck);
        }

        protected virtual void CancelGameCreation()
        {
            m_frame.CancelGameCreationCmd();
        }

        protected virtual void ReturnToLastState()
        {
            Goto<MainMenuState>();
        }
    }
}
