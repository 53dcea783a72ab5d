// Plain stand-in for the game engine, written for this project (draws nothing): Application. The
// data paths are folders of the run: $UNITY_STANDIN_DATA if set, else ./run/ under the working folder.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11,
        LinuxPlayer = 13, LinuxEditor = 16, WebGLPlayer = 17, WSAPlayerX86 = 18, WSAPlayerX64 = 19, WSAPlayerARM = 20,
        PS4 = 25, XboxOne = 27, tvOS = 31, Switch = 32, OSXDashboardPlayer = 4, WP8Player = 26, MetroPlayerX86 = 18, BlackBerryPlayer = 22, TizenPlayer = 23
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;
        public static event Action quitting;
        public static event Action<bool> focusChanged;
        public static event Func<bool> wantsToQuit;
        public static event Action lowMemory;

        [ThreadStatic] static bool s_inLog;

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            if (s_inLog) return;
            s_inLog = true;
            try
            {
                logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
                // As in the engine, logMessageReceived runs on the main thread only.
                if (EngineLoop.IsMainThread) logMessageReceived?.Invoke(condition, stackTrace, type);
                else if (logMessageReceived != null) EngineLoop.Post(() => RaiseMain(condition, stackTrace, type));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("[Exception] in a log handler: " + ex);
            }
            finally { s_inLog = false; }
        }

        static void RaiseMain(string condition, string stackTrace, LogType type)
        {
            s_inLog = true;
            try { logMessageReceived?.Invoke(condition, stackTrace, type); }
            finally { s_inLog = false; }
        }

        static string s_root;
        internal static void ResetRunFolder() { s_root = null; }

        /// <summary>Folder of the run that holds the data paths ($UNITY_STANDIN_DATA, else ./run).</summary>
        internal static string RunFolder
        {
            get
            {
                if (s_root == null)
                {
                    var env = Environment.GetEnvironmentVariable("UNITY_STANDIN_DATA");
                    s_root = Path.GetFullPath(string.IsNullOrEmpty(env) ? Path.Combine(Directory.GetCurrentDirectory(), "run") : env);
                }
                return s_root;
            }
        }

        static string Sub(string name)
        {
            var p = Path.Combine(RunFolder, name);
            Directory.CreateDirectory(p);
            return p;
        }

        /// <summary>
        /// Each data path is a folder under RunFolder that is created on every read, unlike Unity,
        /// which gives fixed platform locations.
        /// </summary>
        public static string persistentDataPath { get { return Sub("persistent"); } }
        public static string temporaryCachePath { get { return Sub("cache"); } }
        public static string dataPath { get { return Sub("data"); } }
        public static string streamingAssetsPath { get { return Sub("streaming"); } }

        /// <summary>
        /// Fixed to LinuxPlayer here, and isPlaying and isFocused are always true, whereas Unity
        /// reports the running platform, play state and focus.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isMobilePlatform { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isFocused { get { return true; } }
        public static string version { get; set; } = "1.0.0";
        public static string identifier { get; set; } = "com.pelnerix.client";
        public static int targetFrameRate { get; set; } = -1;

        public static void Quit() { Quit(0); }

        /// <summary>
        /// Records the request instead of closing the application as a Unity player does; a
        /// wantsToQuit handler returning false still cancels it.
        /// </summary>
        public static void Quit(int exitCode)
        {
            if (wantsToQuit != null)
                foreach (Func<bool> f in wantsToQuit.GetInvocationList())
                    if (!f()) return;
            LifeCycle.Broadcast("OnApplicationQuit", null);
            quitting?.Invoke();
            EngineLoop.QuitRequested = true;
            ExitCode = exitCode;
        }

        /// <summary>Stand-in only: the exit code given to Quit.</summary>
        public static int ExitCode { get; private set; }

        public static bool webSecurityEnabled { get { return false; } }
        /// <summary>
        /// This and OpenURL are empty here; Unity changes stack trace logging and opens the URL in
        /// the browser.
        /// </summary>
        public static void SetStackTraceLogType(LogType logType, StackTraceLogType stackTraceType) { }
        public static void OpenURL(string url) { }
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
        public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }

        internal static void RaiseFocus(bool f) { focusChanged?.Invoke(f); }
        internal static void RaiseLowMemory() { lowMemory?.Invoke(); }
    }

    public enum StackTraceLogType { None, ScriptOnly, Full }
}
