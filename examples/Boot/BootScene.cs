// The host's part of the start (what the engine does in a real build): the server stand-in, the run
// folder, the boot scene's root objects, and the player's input passed to the UI. Shared by
// Program (examples/Boot) and the start test.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Assets.Code.Chat;
using Assets.Code.Core;
using Assets.Code.Core.UI;
using Assets.Code.Game.Main;
using Pelnerix.OMG.Audio;
using Pelnerix.OMG.Network;
using Pelnerix.ServerStandIn;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

namespace Pelnerix.Boot
{
    public static class BootScene
    {
        /// <summary>The auth scheme the boot scene's connection asks for (UserPasswordCredentials' encrypted one).</summary>
        public const string Scheme = "pelnerix-login-password";

        /// <summary>The folder holding 001_Assets (searched up from the program and the working folder).</summary>
        public static string RepoRoot()
        {
            foreach (var start in new[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
                for (var d = new DirectoryInfo(start); d != null; d = d.Parent)
                    if (Directory.Exists(Path.Combine(d.FullName, "001_Assets"))) return d.FullName;
            throw new DirectoryNotFoundException("001_Assets not found above " + AppContext.BaseDirectory);
        }

        static string StreamingSource { get { return Path.Combine(RepoRoot(), "001_Assets", "config", "StreamingAssets"); } }

        /// <summary>The port of the first server of the shipped server list (127.0.0.1:PORT).</summary>
        public static int ConfiguredHttpPort()
        {
            var m = Regex.Match(File.ReadAllText(Path.Combine(StreamingSource, "ServerList.json")), @"127\.0\.0\.1:(\d+)");
            return m.Success ? int.Parse(m.Groups[1].Value) : 0;
        }

        /// <summary>Starts the server stand-in on 127.0.0.1 (0: a free port) with a few accounts.</summary>
        public static GameServer StartServer(int httpPort, int tcpPort = 0)
        {
            var server = new GameServer(Path.Combine(RepoRoot(), "001_Assets", "data", "bundles")).Start(httpPort, tcpPort);
            server.Accounts.Add(new Account { Login = "player", Password = "player", Nickname = "Player", TutorialStep = 14, Kamas = 1000 });
            server.Accounts.Add(new Account { Login = "admin", Password = "admin", Nickname = "Admin", TutorialStep = 14, Admin = true, Kamas = 100000 });
            server.Accounts.Add(new Account { Login = "newbie", Password = "newbie" });
            return server;
        }

        /// <summary>Copies the shipped streaming assets into the run folder, pointed at the stand-in's HTTP port.</summary>
        public static void PrepareRunFolder(int httpPort)
        {
            var target = Application.streamingAssetsPath;
            foreach (var file in Directory.GetFiles(StreamingSource, "*", SearchOption.AllDirectories))
            {
                var dest = Path.Combine(target, Path.GetRelativePath(StreamingSource, file));
                Directory.CreateDirectory(Path.GetDirectoryName(dest));
                File.WriteAllText(dest, Regex.Replace(File.ReadAllText(file), @"127\.0\.0\.1:\d+", "127.0.0.1:" + httpPort));
            }
        }

        /// <summary>Creates the boot scene's root objects; their Awake runs now, Start on the first frame.</summary>
        public static void CreateRootObjects(string scheme = Scheme)
        {
            RegisterAnimatorControllers();
            var root = new GameObject("GameSingleton");
            root.SetActive(false);
            var singleton = root.AddComponent<GameSingleton>();
            var eventSystem = Child(root, "EventSystem", typeof(EventSystem), typeof(StandaloneInputModule), typeof(StandaloneNavigation), typeof(RaycasterManager));
            var cameraUI = Child(root, "CameraUI", typeof(Camera));
            var cameraBoard = Child(root, "CameraBoard", typeof(Camera), typeof(BlurOptimized));
            cameraBoard.GetComponent<BlurOptimized>().enabled = false;
            Canvas Canvas(string name) { return Child(root, name, typeof(Canvas), typeof(CanvasScaler), typeof(GraphicRaycaster)).GetComponent<Canvas>(); }
            var canvasUIWorld = Canvas("CanvasUIWorld");
            var canvasUI = Canvas("CanvasUI");
            var canvasUITop = Canvas("CanvasUITop");
            var canvasUIOverlay = Canvas("CanvasUIOverlay");
            // The version label that GameSingleton destroys once the data has loaded.
            Child(canvasUITop.gameObject, "Version", typeof(Text), typeof(GameSingleton).Assembly.GetType("Version", true));

            SetField(singleton, "m_eventSystem", eventSystem.GetComponent<EventSystem>());
            SetField(singleton, "m_inputModule", eventSystem.GetComponent<StandaloneInputModule>());
            SetField(singleton, "m_standaloneNavigation", eventSystem.GetComponent<StandaloneNavigation>());
            SetField(singleton, "m_cameraUI", cameraUI.GetComponent<Camera>());
            SetField(singleton, "m_cameraBoard", cameraBoard.GetComponent<Camera>());
            SetField(singleton, "m_canvasUIWorld", canvasUIWorld);
            SetField(singleton, "m_canvasUI", canvasUI);
            SetField(singleton, "m_canvasUITop", canvasUITop);
            SetField(singleton, "m_canvasUIOverlay", canvasUIOverlay);
            root.SetActive(true);

            new GameObject("Managers", typeof(MemoryManager));
            new GameObject("AudioManager", typeof(AudioManager));
            var connection = new GameObject("OmgServerConnection");
            connection.SetActive(false);
            JsonUtility.FromJsonOverwrite("{\"scheme\":\"" + scheme + "\"}", connection.AddComponent<OmgServerConnection>());
            connection.SetActive(true);
            new GameObject("Chat", typeof(Chat), typeof(OmgChatConnector));
            new GameObject("MainStateMachine", typeof(MainStateMachine));
        }

        /// <summary>What the menus' animator controller assets hold (states, the bools leading to them, their
        /// behaviours), given to the engine stand-in.</summary>
        public static void RegisterAnimatorControllers()
        {
            AnimatorControllerStandIn Menu()
            {
                return new AnimatorControllerStandIn().Bool("IsOpen", true, "Open").Bool("IsOpen", false, "Closed")
                    .State("Open", typeof(AnimatedMenuOnOpenComplete)).State("Closed", typeof(AnimatedMenuOnCloseComplete));
            }
            AnimatorControllerStandIn.RegisterFor(typeof(IntroUI), Menu()
                .Bool("ShowProgressBar", true, "IntroUI_Open_ProgressBar"));
            AnimatorControllerStandIn.RegisterFor(typeof(AnimatedMenu), Menu());
        }

        static GameObject Child(GameObject parent, string name, params Type[] components)
        {
            var go = new GameObject(name, typeof(RectTransform));
            go.transform.SetParent(parent.transform, false);
            foreach (var t in components) go.AddComponent(t);
            return go;
        }

        // The scene file's serialized references, set before the object wakes.
        static void SetField(object target, string name, object value)
        {
            for (var t = target.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(target, value); return; }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        // ---- the player's input ----

        static string PathOf(Transform t) { return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name; }

        /// <summary>The shown object whose path from its root is the given path or ends with it ("/"-separated names).</summary>
        public static GameObject Find(string path)
        {
            path = path.Trim('/');
            var shown = UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.gameObject.activeInHierarchy).ToList();
            var exact = shown.FirstOrDefault(t => PathOf(t) == path);
            return exact != null ? exact.gameObject : shown.Where(t => PathOf(t).EndsWith("/" + path)).Select(t => t.gameObject).FirstOrDefault();
        }

        /// <summary>The open UI: every shown canvas (not inside another) with what its objects show.</summary>
        public static string Tree()
        {
            var sb = new StringBuilder();
            foreach (var canvas in UnityEngine.Object.FindObjectsOfType<Canvas>())
                if (canvas.gameObject.activeInHierarchy && (canvas.transform.parent == null || canvas.transform.parent.GetComponentInParent<Canvas>() == null))
                {
                    sb.AppendLine(PathOf(canvas.transform));
                    foreach (Transform child in canvas.transform) Print(child, 1, sb);
                }
            return sb.ToString();
        }

        // Shown objects that show something (text, field, button... or a game component), with their parents.
        static void Print(Transform t, int depth, StringBuilder sb)
        {
            if (!t.gameObject.activeSelf) return;
            var line = new StringBuilder();
            foreach (var c in t.GetComponents<Component>())
            {
                var d = Describe(c);
                if (d != null) line.Append("  ").Append(d);
            }
            var children = new StringBuilder();
            foreach (Transform child in t) Print(child, depth + 1, children);
            if (line.Length > 0 || children.Length > 0)
                sb.Append(' ', depth * 2).Append(t.name).Append(line).AppendLine().Append(children);
        }

        static string Describe(Component c)
        {
            string off = c is Selectable s && !s.interactable ? " (disabled)" : "";
            switch (c)
            {
                case Text text: return string.IsNullOrEmpty(text.text) ? null : "\"" + text.text + "\"";
                case InputField input: return "[input \"" + input.text + "\"" + off + "]";
                case Button _: return "[button" + off + "]";
                case Toggle toggle: return "[toggle " + (toggle.isOn ? "on" : "off") + off + "]";
                case Dropdown dd: return "[dropdown " + dd.value + ": " + string.Join(" | ", dd.options.Select(o => o.text)) + off + "]";
                case Slider slider: return "[slider " + slider.value + off + "]";
            }
            var type = c.GetType();
            return type.Assembly == typeof(GameSingleton).Assembly ? "<" + type.Name + ">" : null;
        }
    }
}
