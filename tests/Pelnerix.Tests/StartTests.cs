using System;
using System.Collections.Generic;
using System.IO;
using Assets.Code.Game.Main;
using Pelnerix.Boot;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Pelnerix.Tests
{
    [Collection("Engine")]
    public class StartTests
    {
        [Fact]
        public void TheStartOpensTheLoginScreen()
        {
            // A new folder for each run means no login is saved from an earlier start.
            var run = Path.Combine(Path.GetTempPath(), "pelnerix-start-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("UNITY_STANDIN_DATA", run);
            EngineLoop.Reset();
            var exceptions = new List<string>();
            Application.LogCallback onLog = (message, stack, type) => { if (type == LogType.Exception) exceptions.Add(message); };
            Application.logMessageReceived += onLog;
            try
            {
                using (var server = BootScene.StartServer(0))
                {
                    BootScene.PrepareRunFolder(server.HttpPort);
                    BootScene.CreateRootObjects();

                    // A first start (no saved login) offers the guest or account choice first.
                    Assert.True(EngineLoop.RunUntil(() => IsOpen<SelectLoginUI>(), TimeSpan.FromSeconds(30)), "no login choice; the UI shows:\n" + BootScene.Tree());
                    Assert.True(UnityEngine.EventSystems.EventSystem.SimulateClick(BootScene.Find("regularAccountButton")));
                    // The connect button must also be interactable, not just the menu idle.
                    bool open = EngineLoop.RunUntil(() => IsOpen<LoginUI>() && BootScene.Find("connectButton").GetComponent<Button>().interactable, TimeSpan.FromSeconds(10));

                    Assert.True(open, "login screen not open; the UI shows:\n" + BootScene.Tree());
                    Assert.IsType<IntroState>(MainStateMachine.Instance.CurrentState);
                    Assert.Equal("Local", GameSingleton.CurrentServerInfo.Name);
                    Assert.Equal(server.TcpPort, GameSingleton.CurrentServerInfo.Urls.Server.Port);
                    Assert.Contains("serverDropdown  [dropdown 0: Local]", BootScene.Tree());
                    Assert.Empty(exceptions);
                }
            }
            finally
            {
                Application.logMessageReceived -= onLog;
                // Resetting again leaves a clean loop for the next test in the "Engine"
                // collection.
                EngineLoop.Reset();
                Environment.SetEnvironmentVariable("UNITY_STANDIN_DATA", null);
                // Only an IOException from the cleanup is ignored.
                try { Directory.Delete(run, true); } catch (IOException) { }
            }
        }

        /// <summary>
        /// A menu counts as open only when it exists, is active in the hierarchy and has reached
        /// IDLE, so one still animating in fails.
        /// </summary>
        static bool IsOpen<T>() where T : AnimatedMenu
        {
            var menu = UnityEngine.Object.FindObjectOfType<T>();
            return menu != null && menu.gameObject.activeInHierarchy && menu.CurrentState == AnimatedMenu.State.IDLE;
        }
    }
}
