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

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian,
        Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian, Japanese, Korean,
        Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian,
        Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown,
        Hungarian = 18
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }

    public enum ApplicationInstallMode { Unknown, Store, DeveloperBuild, Adhoc, Enterprise, Editor }

    public enum ApplicationSandboxType { Unknown, NotSandboxed, Sandboxed, SandboxBroken }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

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

        public static string persistentDataPath { get { return Sub("persistent"); } }
        public static string temporaryCachePath { get { return Sub("cache"); } }
        public static string dataPath { get { return Sub("data"); } }
        public static string streamingAssetsPath { get { return Sub("streaming"); } }
        public static string consoleLogPath { get { return Path.Combine(RunFolder, "player.log"); } }

        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isEditor { get { return false; } }
        public static bool isMobilePlatform { get { return false; } }
        public static bool isConsolePlatform { get { return false; } }
        public static bool isPlaying { get { return true; } }
        public static bool isFocused { get { return true; } }
        public static bool isBatchMode { get { return true; } }
        public static bool runInBackground { get; set; } = true;
        public static string version { get; set; } = "1.0.0";
        public static string unityVersion { get { return "2019.4.0f1"; } }
        public static string productName { get; set; } = "Pelnerix";
        public static string companyName { get; set; } = "Pelnerix";
        public static string identifier { get; set; } = "com.pelnerix.client";
        public static string bundleIdentifier { get { return identifier; } }
        public static string cloudProjectId { get { return ""; } }
        public static string buildGUID { get { return ""; } }
        public static string absoluteURL { get { return ""; } }
        public static bool genuine { get { return true; } }
        public static bool genuineCheckAvailable { get { return false; } }
        public static ApplicationInstallMode installMode { get { return ApplicationInstallMode.DeveloperBuild; } }
        public static ApplicationSandboxType sandboxType { get { return ApplicationSandboxType.NotSandboxed; } }
        public static int targetFrameRate { get; set; } = -1;
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static bool isLoadingLevel { get { return false; } }
        public static int loadedLevel { get { return 0; } }
        public static string loadedLevelName { get { return SceneManagement.SceneManager.GetActiveScene().name; } }

        public static void Quit() { Quit(0); }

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
        public static string webSecurityHostUrl { get { return ""; } }
        public static StackTraceLogType GetStackTraceLogType(LogType logType) { return StackTraceLogType.ScriptOnly; }
        public static void SetStackTraceLogType(LogType logType, StackTraceLogType stackTraceType) { }
        public static void OpenURL(string url) { }
        public static void ExternalCall(string functionName, params object[] args) { }
        public static void ExternalEval(string script) { }
        public static bool CanStreamedLevelBeLoaded(string levelName) { return true; }
        public static bool HasUserAuthorization(UserAuthorization mode) { return false; }
        public static AsyncOperation RequestUserAuthorization(UserAuthorization mode) { return new AsyncOperation(); }
        public static bool RequestAdvertisingIdentifierAsync(AdvertisingIdentifierCallback delegateMethod) { return false; }
        public static void CaptureScreenshot(string filename) { }
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
        public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }

        internal static void RaiseFocus(bool f) { focusChanged?.Invoke(f); }
        internal static void RaiseLowMemory() { lowMemory?.Invoke(); }
    }

    public enum StackTraceLogType { None, ScriptOnly, Full }

    public enum UserAuthorization { WebCam = 1, Microphone = 2 }
}
