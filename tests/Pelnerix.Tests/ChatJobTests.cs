// End-to-end tests of the chat jobs: the game booted and logged in through its UI against the
// server stand-in, whose chat holds the stand-in friend "Friend"; the player clicks and types in the chat UI.
using System;
using System.Linq;
using Assets.Code.Game.Main;
using Assets.Code.Game.Main.FightStates;
using Pelnerix.Boot;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using UserOccupation = com.pelnerix.chat.Protocol.UserOccupation;

namespace Pelnerix.Tests
{
    [Collection("Engine")]
    public class ChatJobTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the test class for each test, so every test starts its
        /// own game session, and Dispose below ends it after that test.
        /// </summary>
        readonly GameSession m_game = GameSession.Start();

        public void Dispose()
        {
            // Ending the session after each test keeps one test's game from leaking into the next.
            m_game.Dispose();
        }

        /// <summary>Logged in to the main menu, the chat connected and the friend listed.</summary>
        void LoginWithFriendListed()
        {
            m_game.LoginToMainMenu();
            // The friend's contact object shows up some time after the main menu does, so the wait
            // polls for it. The Diag() text becomes the failure message if it never appears.
            Assert.True(m_game.WaitUntil(() => BootScene.Find("contact:Friend") != null), m_game.Diag());
        }

        /// <summary>Clicks the object once it is shown.</summary>
        void Click(string path)
        {
            // The wait's result is not checked here. If the object never shows, the assertion
            // below fails with the path and the session diagnostics in its message.
            m_game.WaitUntil(() => BootScene.Find(path) != null);
            Assert.True(EventSystem.SimulateClick(BootScene.Find(path)), path + "\n" + m_game.Diag());
        }

        [Fact]
        public void FriendsListShowsTheFriendOnline()
        {
            LoginWithFriendListed();

            // The quotes are part of the match because the tree dump prints texts in quotes, so
            // only the whole label "Friends (1/1)" matches.
            Assert.True(m_game.WaitUntil(() => BootScene.Tree().Contains("\"Friends (1/1)\"")), m_game.Diag());
            // Checks the server's side as well: after login, the test server records the player as
            // ONLINE.
            Assert.Equal(UserOccupation.ONLINE, m_game.Server.Chat.StatusOf("Player"));
            // Exceptions gathers errors raised inside the game during the run. An empty list means
            // the chat flow threw nothing.
            Assert.Empty(m_game.Exceptions);
        }

        [Fact]
        public void PrivateMessageIsSentAndTheFriendsAnswerAppears()
        {
            LoginWithFriendListed();

            Click("contact:Friend/background");
            // The recipient is given as an "@Friend:" prefix before the text. The send button then
            // sends "hello friend".
            Assert.True(EventSystem.SimulateType(BootScene.Find("chatUserSelector/inputField"), "@Friend:hello friend"));
            Click("sendButtonHolder/sendButton");

            // Waits for the player's own line, which only appears once the message has gone
            // through.
            Assert.True(m_game.WaitUntil(() => BootScene.Tree().Contains("You said: \"hello friend\"")), m_game.Diag());
            // Checked with no wait of its own, so a second line ending in the same text, after a
            // closing color tag, must already be in the tree by the time the player's line is.
            Assert.Contains("</color>hello friend\"", BootScene.Tree());
            Assert.Empty(m_game.Exceptions);
        }

        /// <summary>An invitation to a name no account holds is refused: the client tells the player so.</summary>
        [Fact]
        public void AddingAnUnknownFriendIsRefused()
        {
            LoginWithFriendListed();

            Click("addFriendButton");
            Assert.True(EventSystem.SimulateType(BootScene.Find("addFriendWindowPrefab(Clone)/userNameInput"), "Nobody"));
            Click("addFriendWindowPrefab(Clone)/okButton");

            // The refusal comes back from the server as an "Unknown name" text, and no contact
            // object is created for the rejected name.
            Assert.True(m_game.WaitUntil(() => BootScene.Tree().Contains("\"Unknown name\"")), m_game.Diag());
            Assert.Null(BootScene.Find("contact:Nobody"));
        }

        [Fact]
        public void MyStatusChangeReachesTheServer()
        {
            LoginWithFriendListed();

            Click("statusGroup/Away");

            // The status reaches the server over the chat connection, so the test polls the
            // server's record rather than asserting once.
            Assert.True(m_game.WaitUntil(() => m_game.Server.Chat.StatusOf("Player") == UserOccupation.AWAY), m_game.Diag());
        }

        [Fact]
        public void FastChatMessageInAMatchAppearsOnBothSides()
        {
            m_game.LoginToMainMenu();
            Click("mainmenuui(Clone)/playButton");
            // The matchmaking play button exists before it becomes interactable, so the wait
            // checks both conditions before the click below.
            Assert.True(m_game.WaitUntil(() => BootScene.Find("matchmakingui(Clone)/playButton") is GameObject play && play.GetComponent<Button>().interactable), m_game.Diag());
            Click("matchmakingui(Clone)/playButton");
            Click("confirmButtonAlert/button");
            // Fast chat is opened only after a fight exists and its current state is the player's
            // turn.
            Assert.True(m_game.WaitUntil(() => MatchSession.Fight != null && MatchSession.Fight.CurrentState is MyTurnFightState), m_game.Diag());

            Click("fastchatui(Clone)/openButton");
            // The assertions below expect the entry named TEXT_2 to show as "Well played!" on both
            // bubbles.
            Click("choicesAnimator/TEXT_2");

            // The opponent's bubble is waited for, since the message reaches it through the
            // server.
            Assert.True(m_game.WaitUntil(() => BootScene.Find("opponentBubble/text") is GameObject text && text.GetComponent<Text>().text == "Well played!"), m_game.Diag());
            // The player's own bubble is read without waiting, once the opponent's has been seen.
            Assert.Equal("Well played!", BootScene.Find("myBubble/text").GetComponent<Text>().text);
        }

        /// <summary>Challenges the friend from the challenge window (its name typed in, OK clicked).</summary>
        void ChallengeFriend()
        {
            Click("challengeButton");
            Assert.True(EventSystem.SimulateType(BootScene.Find("challengeWindowPrefab(Clone)/userNameInput"), "Friend"));
            Click("challengeWindowPrefab(Clone)/okButton");
        }

        [Fact]
        public void AcceptedChallengeOpensTheDeckChoice()
        {
            LoginWithFriendListed();

            ChallengeFriend();

            // An accepted challenge moves the main state machine to DefyMatchMakingState, and the
            // window names the opponent.
            Assert.True(m_game.WaitUntil(() => MainStateMachine.Instance.CurrentState is DefyMatchMakingState
                && BootScene.Tree().Contains("Challenge against Friend")), m_game.Diag());
        }

        [Fact]
        public void DeclinedChallengeClosesTheWindowAndTheFriendSaysWhy()
        {
            LoginWithFriendListed();
            // Setting the friend to DND before the challenge is sent makes the test server decline
            // it.
            m_game.Server.Friend.Status = UserOccupation.DND;

            ChallengeFriend();

            // The challenge window closing is the first sign of the refusal.
            Assert.True(m_game.WaitUntil(() => BootScene.Find("challengeWindowPrefab(Clone)") == null), m_game.Diag());
            // Opening the friend's conversation shows the reason sent along with the refusal.
            Click("contact:Friend/background");
            Assert.True(m_game.WaitUntil(() => BootScene.Tree().Contains("</b>Not now, I am busy.")), m_game.Diag());
            Assert.Null(BootScene.Find("sentDefyPrefab(Clone)"));
            // After a decline the player stays in the main menu state rather than moving on to a
            // challenge match.
            Assert.IsType<MainMenuState>(MainStateMachine.Instance.CurrentState);
        }
    }
}
