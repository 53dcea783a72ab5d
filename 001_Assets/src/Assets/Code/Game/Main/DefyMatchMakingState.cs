/*
 * Runs the matchmaking screen for a challenge against one named opponent. Play, cancel and return
 * are not handled here: each goes to a callback set by the caller, and each callback receives the
 * opponent's name. The caller must set OpponentName before the UI is initialized, because the
 * title text is built from it. The caller must also set PlayAction before the player can press
 * play. Terminate clears the name and every callback before the base teardown runs.
 */
using Pelnerix.Core;
using static Pelnerix.OMG.Games.GamesCreationPublicProtocol;
using com.pelnerix.omg.data;
using System;
using System.Collections;
using Assets.Code.Core.Extensions;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Assets.Code.Chat;

namespace Assets.Code.Game.Main
{
    public class DefyMatchMakingState : MatchMakingState
    {
        // Fields
        private String m_opponentName;

        // Properties

        public String OpponentName
        {
            get { return m_opponentName; }
            set { m_opponentName = value; }
        }

        public Action<String> ReturnAction
        {
            get;
            set;
        }

        public Action<Deck, String> PlayAction
        {
            get;
            set;
        }

        public Action<String> CancelWhileWaitingAction
        {
            get;
            set;
        }

        public override ChatOccupation ChatOccupation
        {
            get { return ChatOccupation.InMatchMaking; }
        }

        // State behaviour

        protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState)
        {
            // Drops the per-challenge name and callbacks, so none of them is kept by this state
            // once it ends.
            OpponentName = null;
            ReturnAction = null;
            PlayAction = null;
            CancelWhileWaitingAction = null;

            return base.Terminate(transition, nextState);
        }

        // Inherited methods

        public override void Initialize(MatchmakingUI ui)
        {
            base.Initialize(ui);
            // The title is formatted with the opponent name, so the name must already be set when
            // the helper calls Initialize.
            ui.TitleText = GameSingleton.GetText(i18nTextKey.MATCHMAKING_TITLE_CHALLENGE, m_opponentName);
            ui.AllowDeckEdit = false;
        }



        protected override CreateGameCmd.Types.GameType GetCurrentGameType()
        {
            // Works like the base rule: a locked preconstructed deck for the selected god forces
            // that god's unlock game type. When that does not apply, a challenge falls back to
            // FRIENDLY rather than to the saved preference.
            if (m_matchmakingUIHelper.UI != null && !OmgMain.PlayerProfile.IsPrecoDeckUnlocked(m_matchmakingUIHelper.UI.God))
                return m_matchmakingUIHelper.UI.God.UnlockGameType();
            return CreateGameCmd.Types.GameType.FRIENDLY;
        }

        protected override void CreateGame(CreateGameCmd.Types.GameType selectedGameType, Deck selectedDeck)
        {
            // Unlike the other two callbacks, this one is called with Invoke rather than
            // SafeInvoke, so PlayAction must be non-null when a match starts.
            PlayAction.Invoke(selectedDeck, OpponentName);
        }

        protected override void CancelGameCreation()
        {
            CancelWhileWaitingAction.SafeInvoke(OpponentName);
        }

        protected override void ReturnToLastState()
        {
            ReturnAction.SafeInvoke(OpponentName);
        }
    }
}
