// End-to-end tests of the login screen, through GameSession: the game booted as a player starts
// it, the login typed and clicked on the login screen, up to the main menu, or for a new account the
// nickname screen and the tutorial menu. A wrong password's refusal is in LoginTests; here the login
// screen's own path of a refusal (an empty login field).
using System.Linq;
using Assets.Code.Game.Main;
using Pelnerix.Boot;
using Pelnerix.Framework.i18n;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Pelnerix.Tests
{
    [Collection("Engine")]
    public class MainMenuTests
    {
        [Fact]
        public void LoginOnTheLoginScreenReachesTheMainMenu()
        {
            using (var game = GameSession.Start())
            {
                game.Login("player", "player");

                Assert.True(game.WaitUntil(GameSession.MainMenuOpen), game.Diag());
                Assert.Equal("Player", OmgMain.PlayerProfile.NickName);
                Assert.Empty(game.Exceptions);
            }
        }

        /// <summary>A new account is asked its nickname, then goes to the tutorial menu (its tutorial is not done).</summary>
        [Fact]
        public void NewAccountChoosesANicknameThenGetsTheTutorialMenu()
        {
            using (var game = GameSession.Start())
            {
                game.Login("newbie", "newbie");
                ChooseNickname(game, "Newbie");

                Assert.True(game.WaitUntil(() => TutorialMenuShown()), game.Diag());
                Assert.Equal("Newbie", game.Server.Accounts.FindByLogin("newbie").Nickname);
            }
        }

        /// <summary>
        /// The guest button creates a guest account over HTTP and logs in with it, with no login typed; the game
        /// started again logs the guest in to the same account.
        /// </summary>
        [Fact]
        public void GuestLoginCreatesAnAccountAndGetsTheTutorialMenu()
        {
            using (var game = GameSession.Start())
            {
                Assert.True(game.WaitUntil(() => BootScene.Find("guestButton") != null), game.Diag());
                Assert.True(EventSystem.SimulateClick(BootScene.Find("guestButton")));
                ChooseNickname(game, "Guesty");

                Assert.True(game.WaitUntil(() => TutorialMenuShown()), game.Diag());
                var guest = game.Server.Accounts.All().Find(a => a.Nickname == "Guesty");
                Assert.StartsWith("[GUEST]", guest.Login);
                Assert.True(PlayerPreferences.IsGuest);

                UnityEngine.EngineLoop.Reset();
                BootScene.CreateRootObjects();
                Assert.True(game.WaitUntil(() => TutorialMenuShown()), game.Diag());
                Assert.Equal("Guesty", OmgMain.PlayerProfile.NickName);
            }
        }

        /// <summary>
        /// An empty login is sent as typed; the server refuses it: the error popup shows and the login
        /// screen stays, its connect button enabled again for another try.
        /// </summary>
        [Fact]
        public void EmptyLoginFieldIsRefusedAndTheLoginScreenStays()
        {
            using (var game = GameSession.Start())
            {
                game.Login("", "player");

                Assert.True(game.WaitUntil(() => GameSession.IsOpen<PopupInfoUI>()), game.Diag());
                Assert.Contains(GameSingleton.GetText(i18nBootKey.CREDENTIALS_MISMATCH), BootScene.Tree());
                Assert.True(game.WaitUntil(() => BootScene.Find("connectButton").GetComponent<Button>().interactable), game.Diag());
                Assert.NotNull(MainStateMachine.Instance.GetComponentInChildren<LoginState>());
                Assert.DoesNotContain(game.Server.Spin.Sessions(), session => session.SessionCreated);
            }
        }

        static bool TutorialMenuShown()
        {
            var menu = UnityEngine.Object.FindObjectOfType<TutoMenuUI>();
            return MainStateMachine.Instance.CurrentState is TutoMenuState && menu != null && menu.gameObject.activeInHierarchy;
        }

        static void ChooseNickname(GameSession game, string nickname)
        {
            Assert.True(game.WaitUntil(() => GameSession.IsOpen<NicknameUI>()), game.Diag());
            Assert.True(EventSystem.SimulateType(BootScene.Find("nicknameInput"), nickname));
            Assert.True(EventSystem.SimulateClick(BootScene.Find("validateButton")), game.Diag());
        }
    }
}
