/*
 * Runs the deck selection screen reached from the collection menu. Enter loads the collection
 * menu, creates a matchmaking frame on the main connection, and has the matchmaking UI helper
 * build its UI with this state as the callback object. Initialize puts that UI in deck edit mode
 * rather than matchmaking, and GotoDeckBuildingState moves to the deck editor. UnlockGod creates a
 * game from a deck's god and opens a versus screen whose cancel button sends a cancel command. The
 * frame's success event moves to FightState, and its cancelled event restores the selection UI and
 * the chat occupation.
 */
using System.Collections;
using System.Linq;
using Pelnerix.Core;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol.CreateGameCmd.Types;
using Pelnerix.OMG.Network;
using Assets.Code.Chat;
using Assets.Code.Core;
using Assets.Code.Core.FSM;
using Assets.Code.Game.Main.TutoStates;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Main
{
    /// <summary>
    /// MainState used to choose the game type and build to play.
    /// This state is used both to create games and select a deck in quick play menu and to edit decks.
    /// If you want a state not used to edit decks (let's say to create a private game) you must use a CreateGameState instead.
    /// </summary>
    public class DeckSelectionState : BaseCollectionState, IDeckSelectionState
    {
        /// <summary>
        /// Frame built in Enter, whose success and cancelled events decide between moving to a
        /// fight and returning to the selection UI. Terminate removes its handlers before disposing
        /// it.
        /// </summary>
        private MatchMakingFrame m_unlockGodFrame;

        private readonly MatchmakingUIHelper m_matchmakingUIHelper = new MatchmakingUIHelper();
        /// <summary>
        /// Versus screen helper shown while a game is being created. Terminate sets it to null.
        /// </summary>
        private WaitVersusUIHelper m_versusUIHelper = new WaitVersusUIHelper();

        /// <summary>
        /// Reports InMatchMaking from UnlockGod until a cancellation resets it to Idle.
        /// </summary>
        public override ChatOccupation ChatOccupation
        {
            get { return m_currentOccupation; }
        }

        private ChatOccupation m_currentOccupation = ChatOccupation.Idle;

        public DeckSelectionState()
        {
        }

        private void SetUnlockGodFrame()
        {
            m_unlockGodFrame = new MatchMakingFrame(OmgMain.Connection);
            m_unlockGodFrame.GameCreationSuccess += onMatchMakingSuccess;
            m_unlockGodFrame.GameCreationCancelled += onMatchMakingCancelled;
        }

        private void onCancelClick()
        {
            // The cancel button is disabled at once so the cancel is sent one time. The versus
            // screen closes only when the frame reports the cancellation.
            m_versusUIHelper.CancelButtonInteractable = false;
            CancelGameCreation();
        }

        private void onMatchMakingCancelled()
        {
            m_matchmakingUIHelper.UI.Open();

            m_versusUIHelper.Close();

            // The currency display is shown again only when the top canvas exists.
            if (GameSingleton.Instance.CanvasUITop)
            {
                UICreator.Instance.CurrencyCount.Hide = false;
            }

            m_currentOccupation = ChatOccupation.Idle;
            // Chat may be absent. When it exists, it is told the occupation is Idle again.
            if (OmgMain.Chat)
            {
                OmgMain.Chat.SetMyOccupation(ChatOccupation);
            }
        }

        private void onMatchMakingSuccess()
        {
            // The cancel button is disabled before leaving, so no cancel can be sent once the game
            // exists.
            m_versusUIHelper.CancelButtonInteractable = false;
            Goto<FightState>();
        }

        /// <summary>
        /// Virtual, so a derived state can change how the creation and cancel commands are sent.
        /// Here both go through m_unlockGodFrame.
        /// </summary>
        protected virtual void CreateGame(GameType selectedGameType, Deck selectedDeck)
        {
            m_unlockGodFrame.CreateGameCmd(selectedGameType, selectedDeck);
        }

        protected virtual void CancelGameCreation()
        {
            m_unlockGodFrame.CancelGameCreationCmd();
        }

        public void UnlockGod(Deck d)
        {
            // The game type comes from the deck's god. The command is then sent, the occupation
            // becomes InMatchMaking, and the versus screen opens with onCancelClick as its cancel
            // action.
            var gameType = Assets.Code.Core.Extensions.GameTypeExtensions.UnlockGameType(d.God);
            CreateGame(gameType, d);
            m_currentOccupation = ChatOccupation.InMatchMaking;
            m_versusUIHelper.Create();
            m_versusUIHelper.Open(gameType, d, onCancelClick);
        }

        /* --- MatchmakingUICallbacks --- */

        public void Initialize(MatchmakingUI ui)
        {
            // Sets up the shared matchmaking UI for deck handling: edits allowed, matchmaking off
            // and an empty description.
            ui.TitleText = GameSingleton.GetText(i18nTextKey.DECK_TITLE_HANDLE_DECK);
            ui.DescriptionText = string.Empty;

            ui.AllowDeckEdit = true;
            ui.IsMatchmaking = false;
        }

        public IEnumerator CloseUI(MatchmakingUI ui, bool transition)
        {
            // Exposes the protected base CloseUI through the callback interface.
            return base.CloseUI(ui, transition);
        }

        public void GotoDeckBuildingState()
        {
            // Uses collection menu index 1, the same index Enter passes to LoadCollectionMenu.
            GotoCollectionState<DeckBuildingState>(1);
        }

        public void RegisterMatchmakingUIEvent(MatchmakingUI ui)
        {
            // Each subscription has a matching removal in UnregisterMatchmakingUIEvent. OnOpen
            // also opens the collection menu alongside the UI.
            ui.OnGodSelection += onGodSelection;

            ui.OnClose += CleanTuto;

            ui.OnOpen += OpenCollectionMenuUI;
            ui.OnOpenComplete += Tutorial;
        }

        public void UnregisterMatchmakingUIEvent(MatchmakingUI ui)
        {
            ui.OnGodSelection -= onGodSelection;

            ui.OnClose -= CleanTuto;

            ui.OnOpen -= OpenCollectionMenuUI;
            ui.OnOpenComplete -= Tutorial;
        }

        public override IEnumerator Enter()
        {
            yield return base.Enter();

            yield return LoadCollectionMenu(1);

            SetUnlockGodFrame();

            // CreateUI receives this state, which supplies the callbacks above.
            yield return m_matchmakingUIHelper.CreateUI(this);
        }

        protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState)
        {
            yield return base.Terminate(transition, nextState);
         
            // Tutorial cleanup runs first. The frame's handlers are then removed before disposal,
            // so no late game-creation event reaches this state.
            CleanTuto();

            m_unlockGodFrame.GameCreationSuccess -= onMatchMakingSuccess;
            m_unlockGodFrame.GameCreationCancelled -= onMatchMakingCancelled;
            Dispose(ref m_unlockGodFrame);

            m_versusUIHelper = null;

            yield return UnloadCollectionMenu(transition, nextState);
            yield return m_matchmakingUIHelper.Terminate(transition);
        }

        private void onGodSelection(God obj)
        {
            Tutorial();
        }

        #region Tutorial

        private void Tutorial()
        {
        }

        private IEnumerator TutorialDeck()
        {
            // Waits for the UI to finish opening, then takes the first empty custom slot. If there
            // is none, or it is not interactable, it cleans up and stops. Otherwise it points the
            // intro tooltip at that slot and ends the tutorial on the next create-deck click.
            MatchmakingUI ui = m_matchmakingUIHelper.UI;
            while (!ui.hasFinishedOpening)
            {
                yield return null;
            }
            DeckCustomSlot deckSlot = ui.DeckSelectionUI.CustomSlots.FirstOrDefault(slot => slot.Empty);
            if (deckSlot == null)
            {
                CleanTuto();
                yield break;
            }

            if (!deckSlot.Interactable)
            {
                CleanTuto();
                yield break;
            }

            TutoTooltipUI.Display(GameSingleton.GetText(i18nTextKey.TUTO_STATE_DECK_INTRO),
                deckSlot.GetComponent<RectTransform>(), new Vector2(0.0f, 0.5f), new Vector2(0.0f, 0.0f));
            ui.OnCreateDeckClick += CleanTuto;
        }

        private void CleanTuto()
        {
            // Reads m_matchmakingUIHelper.UI, so it relies on the UI created during Enter.
            TutoTooltipUI.CloseCurrent();

            m_matchmakingUIHelper.UI.OnCreateDeckClick -= CleanTuto;
        }

        #endregion
    }
}
