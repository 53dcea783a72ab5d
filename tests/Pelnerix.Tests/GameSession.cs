// Shared helper of the end-to-end tests: the game booted as a player starts it (server stand-in on free
// ports, a temp run folder of its own, the boot scene), logged in through the login screen's UI.
// Use it in a [Collection("Engine")] class:  using (var game = GameSession.Start()) { game.Login("player", "player"); ... }
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Assets.Code.Core;
using Assets.Code.Game.Main;
using Assets.Code.Game.Quests;
using Pelnerix.Boot;
using Pelnerix.ServerStandIn;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Pelnerix.Tests
{
    public sealed class GameSession : IDisposable
    {
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(30);

        /// <summary>The server stand-in (accounts player/player, admin/admin, newbie/newbie).</summary>
        public GameServer Server { get; private set; }
        /// <summary>Messages of the exceptions logged since the start.</summary>
        public List<string> Exceptions { get { return Messages(LogType.Exception); } }

        /// <summary>What was logged since the start, each message with its type.</summary>
        readonly List<(LogType type, string message)> m_logged = new List<(LogType, string)>();

        readonly string m_runFolder = Path.Combine(Path.GetTempPath(), "pelnerix-session-" + Guid.NewGuid().ToString("N"));

        GameSession() { }

        /// <summary>
        /// A real run is one process; here each test's scene follows another's in one process. The game's
        /// static OmgMain.OnPlayerProfileLoaded and OmgMain.QuestManager.OnUpdateQuests keep the handlers of the
        /// previous scene's objects (never removed in the game, or only when their state is left: a main menu the
        /// reset ended started the next scene's quest rewards on its destroyed quest UI), which then run on
        /// destroyed objects: every engine reset drops them.
        /// The static ActionsDelaying.WhenDataLoaded holds back the server's events again until the new
        /// scene's data has loaded, as at a real start. A fight the reset ends leaves no fight info behind (as leaving
        /// the fight state does): the card dropper tells a fight by it. The hints' static TutoTooltipUI keeps the
        /// loading of a hint that the reset ended, which would keep every later hint from being created.
        /// </summary>
        [ModuleInitializer]
        internal static void ForgetPreviousScenes()
        {
            EngineLoop.Resetting += () => typeof(OmgMain).GetField("OnPlayerProfileLoaded", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            EngineLoop.Resetting += () => typeof(QuestManager).GetField("OnUpdateQuests", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(OmgMain.QuestManager, null);
            EngineLoop.Resetting += OmgMain.ClearFightInfo;
            EngineLoop.Resetting += () =>
            {
                foreach (var field in new[] { "createUiCoroutine", "m_currentParams" })
                    typeof(TutoTooltipUI).GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
            };
            EngineLoop.Resetting += () =>
            {
                typeof(ActionsDelaying).GetField("m_delaying", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ActionsDelaying.WhenDataLoaded, true);
                ((IList<Action>)typeof(ActionsDelaying).GetField("m_actions", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ActionsDelaying.WhenDataLoaded)).Clear();
            };
        }

        /// <summary>Starts the server stand-in and the boot scene in a run folder of its own (the intro movie off).</summary>
        public static GameSession Start()
        {
            var session = new GameSession();
            Environment.SetEnvironmentVariable("UNITY_STANDIN_DATA", session.m_runFolder);
            EngineLoop.Reset();
            Caching.ClearCache();
            Application.logMessageReceived += session.OnLog;
            session.Server = BootScene.StartServer(0);
            BootScene.PrepareRunFolder(session.Server.HttpPort);
            PlayerPreferences.Load();
            PlayerPreferences.DisplayVideoOnStart = false;
            PlayerPreferences.Save();
            BootScene.CreateRootObjects();
            return session;
        }

        void OnLog(string message, string stack, LogType type)
        {
            lock (m_logged) m_logged.Add((type, message));
        }

        /// <summary>The messages logged since the start, of that type only when one is given.</summary>
        public List<string> Messages(LogType? type = null)
        {
            lock (m_logged) return m_logged.Where(l => type == null || l.type == type).Select(l => l.message).ToList();
        }

        /// <summary>Types the login and password on the login screen (opened from the first start's choice) and clicks connect.</summary>
        public void Login(string login, string password)
        {
            Require(WaitUntil(() => BootScene.Find("regularAccountButton") != null || LoginScreenReady()), "no login choice");
            if (!LoginScreenReady()) Require(EventSystem.SimulateClick(BootScene.Find("regularAccountButton")), "regularAccountButton");
            Require(WaitUntil(LoginScreenReady), "login screen not open");
            Require(EventSystem.SimulateType(BootScene.Find("usernameInput"), login), "usernameInput");
            Require(EventSystem.SimulateType(BootScene.Find("passwordInput"), password), "passwordInput");
            Require(EventSystem.SimulateClick(BootScene.Find("connectButton")), "connectButton");
        }

        /// <summary>Logs in and waits for the main menu (an account whose tutorial is done, e.g. player or admin).</summary>
        public void LoginToMainMenu(string login = "player", string password = "player")
        {
            Login(login, password);
            Require(WaitUntil(MainMenuOpen), "main menu not reached");
        }

        public static bool MainMenuOpen()
        {
            return MainStateMachine.Instance != null && MainStateMachine.Instance.CurrentState is MainMenuState && IsOpen<MainMenuUI>();
        }

        static bool LoginScreenReady()
        {
            var connect = BootScene.Find("connectButton");
            return IsOpen<LoginUI>() && connect != null && connect.GetComponent<Button>().interactable;
        }

        /// <summary>The menu of type T is shown and done opening.</summary>
        public static bool IsOpen<T>() where T : AnimatedMenu
        {
            var menu = UnityEngine.Object.FindObjectOfType<T>();
            return menu != null && menu.gameObject.activeInHierarchy && menu.CurrentState == AnimatedMenu.State.IDLE;
        }

        /// <summary>Runs frames until the condition holds (false after the timeout, 30 s by default).</summary>
        public bool WaitUntil(Func<bool> condition, TimeSpan? timeout = null)
        {
            return EngineLoop.RunUntil(condition, timeout ?? Timeout);
        }

        /// <summary>The state machine's state and the open UI, for assertion messages.</summary>
        public string Diag()
        {
            return "state: " + (MainStateMachine.Instance == null ? null : MainStateMachine.Instance.CurrentState)
                + "\nexceptions:\n" + string.Join("\n", Exceptions) + "\n" + BootScene.Tree();
        }

        void Require(bool ok, string what)
        {
            if (!ok) throw new InvalidOperationException(what + "\n" + Diag());
        }

        public void Dispose()
        {
            EngineLoop.Reset();
            Application.logMessageReceived -= OnLog;
            Environment.SetEnvironmentVariable("UNITY_STANDIN_DATA", null);
            if (Server != null) Server.Dispose();
            try { Directory.Delete(m_runFolder, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }
}
