// The tutorial and options jobs in the running program, through the boot scene and the UI as a player runs
// them: the tutorial, the options, the language, the game console and the intro video.
using System;
using System.IO;
using Assets.Code.Game.Main;
using Assets.Code.Game.Main.FightStates;
using Assets.Code.Game.Main.TutoStates;
using com.pelnerix.omg.data;
using Pelnerix.Boot;
using Pelnerix.Core.UI.VideoPlayer;
using Pelnerix.ServerStandIn;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Pelnerix.Tests
{
    [Collection("Engine")]
    public class TutoOptionsJobTests
    {
        static bool Click(string path)
        {
            var target = BootScene.Find(path);
            return target != null && EventSystem.SimulateClick(target);
        }

        /// <summary>
        /// A new account enters the tutorial: its first fight starts with the tutorial's deck. At the step a
        /// won first fight leads to, the tournament's reward moves the step on, saved on the server; after a
        /// restart the tutorial goes on from there (no reward again).
        /// </summary>
        [Fact]
        public void NewAccountPlaysTheTutorialAndItsStepIsSaved()
        {
            using (var game = GameSession.Start())
            {
                game.Login("newbie", "newbie");
                Assert.True(game.WaitUntil(() => GameSession.IsOpen<NicknameUI>()), game.Diag());
                Assert.True(EventSystem.SimulateType(BootScene.Find("nicknameInput"), "Newbie"));
                Assert.True(Click("validateButton"));
                Assert.True(game.WaitUntil(() => Click("rewardui(Clone)/continueButton")), game.Diag());
                Assert.True(game.WaitUntil(() => GameSession.IsOpen<TutoMenuUI>() && UnityEngine.Object.FindObjectOfType<RewardUI>() == null), game.Diag());
                Assert.True(Click("tutomenuui(Clone)/playButton"));
                Assert.True(game.WaitUntil(() => UnityEngine.Object.FindObjectOfType<TutoStateMachine>()?.CurrentState is MyTurnFightState), game.Diag());
                Assert.Equal(God.Cra, OmgMain.FightInfo.Allied.God);

                var account = game.Server.Accounts.FindByLogin("newbie");
                account.TutorialStep = (int)TutorialStep.Tuto2;
                Restart(game);
                for (int dialog = 0; dialog < 2; dialog++)
                    Assert.True(game.WaitUntil(() => GameSession.IsOpen<TutoMenuUI>() && Click("tutomenuui(Clone)/clickZone")), game.Diag());
                Assert.True(game.WaitUntil(() => Click("rewardui(Clone)/continueButton")), game.Diag());
                Assert.True(game.WaitUntil(() => account.TutorialStep == (int)TutorialStep.Tuto2Reward), game.Diag());

                Restart(game);
                Assert.True(game.WaitUntil(() => GameSession.IsOpen<TutoMenuUI>() && Click("tutomenuui(Clone)/clickZone")), game.Diag());
                Assert.Equal(TutorialStep.Tuto2Reward, OmgMain.PlayerProfile.TutoStep);
                Assert.Null(UnityEngine.Object.FindObjectOfType<RewardUI>());
                Assert.Equal((int)TutorialStep.Tuto2Reward, account.TutorialStep);
            }
        }

        static void Restart(GameSession game)
        {
            EngineLoop.Reset();
            BootScene.CreateRootObjects();
            game.Login("newbie", "newbie");
        }

        /// <summary>The music volume set in the options from the game menu is still set after a restart.</summary>
        [Fact]
        public void MusicVolumeIsKeptAfterARestart()
        {
            using (var game = GameSession.Start())
            {
                game.LoginToMainMenu();
                Assert.True(Click("gamemenuui(Clone)/optionButton"));
                Assert.True(game.WaitUntil(() => GameSession.IsOpen<OptionUI>()), game.Diag());
                Assert.True(EventSystem.SimulateType(BootScene.Find("audio/musicSlider"), "0.25"), game.Diag());
                Assert.Equal(0.25f, OmgMain.AudioManager.musicVolume);
                Assert.True(Click("optionui(Clone)/closeButton"), game.Diag());
                Assert.True(game.WaitUntil(() => UnityEngine.Object.FindObjectOfType<OptionUI>() == null), game.Diag());

                EngineLoop.Reset();
                BootScene.CreateRootObjects();
                game.LoginToMainMenu();
                Assert.True(Click("gamemenuui(Clone)/optionButton"));
                Assert.True(game.WaitUntil(() => GameSession.IsOpen<OptionUI>()), game.Diag());
                Assert.Equal(0.25f, BootScene.Find("audio/musicSlider").GetComponent<Slider>().value);
                Assert.Equal(0.25f, OmgMain.AudioManager.musicVolume);
            }
        }

        /// <summary>The main menu's texts follow the language chosen.</summary>
        [Fact]
        public void SwitchingTheLanguageChangesTheMenuTexts()
        {
            using (var game = GameSession.Start())
            {
                game.LoginToMainMenu();
                Assert.Contains("questTitle  \"Ecaflip's challenge\"", BootScene.Tree());
                GameSingleton.Instance.ChangeLanguage("FR");
                Assert.True(game.WaitUntil(() => BootScene.Tree().Contains("questTitle  \"Défi d'Ecaflip\"")), game.Diag());
                Assert.Equal("FR", PlayerPreferences.LastLangCode);
            }
        }

        /// <summary>
        /// An admin opens the console with its key: help lists the commands, Tab completes, a server
        /// command answers with its output, Up recalls it, an unknown command gets the console's error.
        /// </summary>
        [Fact]
        public void AdminUsesTheGameConsole()
        {
            using (var game = GameSession.Start())
            {
                game.LoginToMainMenu("admin", "admin");
                Func<string> shown = () => BootScene.ConsoleText(UnityEngine.Object.FindObjectOfType<Pelnerix.GameConsole.GameConsoleUI>());
                Input.SimulateKey(BootScene.ConsoleKey);
                Assert.True(game.WaitUntil(() => UnityEngine.Object.FindObjectOfType<Pelnerix.GameConsole.GameConsoleUI>().Activated), game.Diag());
                Pause(game);

                Enter(game, "help");
                Assert.Contains("player/addKama ", shown());
                Assert.Contains("network/lag ", shown());
                Input.SimulateText("player/addK");
                Input.SimulateKey(KeyCode.Tab);
                Input.SimulateText(" 5");
                Assert.True(game.WaitUntil(() => shown().EndsWith("> player/addKama 5")), shown());
                Enter(game, "");
                Assert.True(game.WaitUntil(() => shown().Contains("kamas=100005")), shown());
                Input.SimulateKey(KeyCode.UpArrow);
                Assert.True(game.WaitUntil(() => shown().EndsWith("> player/addKama 5")), shown());
                Enter(game, "");
                Assert.True(game.WaitUntil(() => game.Server.Accounts.FindByLogin("admin").Kamas == 100010), shown());
                Enter(game, "nothing");
                Assert.Contains("'nothing' is not a valid command.", shown());
            }
        }

        static void Enter(GameSession game, string text)
        {
            Input.SimulateText(text);
            Input.SimulateKey(KeyCode.Return);
            Pause(game);
        }

        static void Pause(GameSession game)
        {
            game.WaitUntil(() => false, TimeSpan.FromSeconds(0.3));
        }

        /// <summary>The intro movie plays at the first start only.</summary>
        [Fact]
        public void IntroVideoPlaysOnceAtFirstStart()
        {
            var run = Path.Combine(Path.GetTempPath(), "pelnerix-intro-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("UNITY_STANDIN_DATA", run);
            EngineLoop.Reset();
            try
            {
                using (var server = BootScene.StartServer(0))
                {
                    BootScene.PrepareRunFolder(server.HttpPort);
                    Assert.Equal(new[] { true, false }, new[] { StartPlaysVideo(), StartPlaysVideo() });
                }
            }
            finally
            {
                EngineLoop.Reset();
                Environment.SetEnvironmentVariable("UNITY_STANDIN_DATA", null);
                try { Directory.Delete(run, true); } catch (IOException) { }
            }
        }

        /// <summary>Starts the game (again) in the run folder and tells whether a movie ran before the login choice.</summary>
        static bool StartPlaysVideo()
        {
            EngineLoop.Reset();
            BootScene.CreateRootObjects();
            bool played = false;
            Assert.True(EngineLoop.RunUntil(() => { played |= VideoPlayer.IsRunning; return BootScene.Find("regularAccountButton") != null; }, TimeSpan.FromSeconds(30)), BootScene.Tree());
            return played;
        }
    }
}
