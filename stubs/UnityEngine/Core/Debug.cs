// Plain stand-in for the game engine, written for this project (draws nothing): Debug writes each
// message to the console (standard error) with its level and passes it to Application.logMessageReceived.
using System;

namespace UnityEngine
{
    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public interface ILogHandler
    {
        void LogFormat(LogType logType, Object context, string format, params object[] args);
        void LogException(Exception exception, Object context);
    }

    public interface ILogger : ILogHandler
    {
        ILogHandler logHandler { get; set; }
        bool logEnabled { get; set; }
        LogType filterLogType { get; set; }
        void Log(LogType logType, object message);
        void Log(object message);
        void LogWarning(string tag, object message);
        void LogError(string tag, object message);
        bool IsLogTypeAllowed(LogType logType);
    }

    public class Logger : ILogger
    {
        public Logger(ILogHandler logHandler) { this.logHandler = logHandler; logEnabled = true; filterLogType = LogType.Log; }
        public ILogHandler logHandler { get; set; }
        public bool logEnabled { get; set; }
        public LogType filterLogType { get; set; }

        public bool IsLogTypeAllowed(LogType logType)
        {
            if (!logEnabled) return false;
            if (logType == LogType.Exception) return filterLogType != LogType.Exception || true;
            // With filterLogType set to Exception, this lets every level through. Unity's Logger
            // then lets only exceptions through.
            return filterLogType == LogType.Exception || logType <= filterLogType;
        }

        public void Log(LogType logType, object message) { if (IsLogTypeAllowed(logType)) logHandler.LogFormat(logType, null, "{0}", Debug.Str(message)); }
        public void Log(object message) { Log(LogType.Log, message); }
        public void LogWarning(string tag, object message) { Log(LogType.Warning, tag + ": " + Debug.Str(message)); }
        public void LogError(string tag, object message) { Log(LogType.Error, tag + ": " + Debug.Str(message)); }
        public void LogFormat(LogType logType, Object context, string format, params object[] args) { if (IsLogTypeAllowed(logType)) logHandler.LogFormat(logType, context, format, args); }
        public void LogException(Exception exception, Object context) { if (logEnabled) logHandler.LogException(exception, context); }
    }

    public static class Debug
    {
        sealed class ConsoleHandler : ILogHandler
        {
            public void LogFormat(LogType logType, Object context, string format, params object[] args)
            {
                string msg = args == null || args.Length == 0 ? format : string.Format(format, args);
                Write(logType, msg, Environment.StackTrace);
            }

            public void LogException(Exception exception, Object context)
            {
                Write(LogType.Exception, exception?.GetType().Name + ": " + exception?.Message, exception?.ToString());
            }
        }

        static readonly object s_lock = new object();
        static readonly ILogger s_logger = new Logger(new ConsoleHandler());
        public static ILogger logger { get { return s_logger; } }
        /// <summary>
        /// This is fixed at true. In Unity it is false in player builds that are not development
        /// builds.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }

        /// <summary>Stand-in only: the lowest level written to the console (default Log = everything).</summary>
        public static LogType ConsoleLevel = LogType.Log;

        /// <summary>
        /// Numbers and other IFormattable values are written with the current culture here. Unity's
        /// logger formats them with the invariant culture.
        /// </summary>
        internal static string Str(object message) { return message == null ? "Null" : message.ToString(); }

        internal static void Write(LogType type, string message, string stackTrace)
        {
            if (Rank(type) >= Rank(ConsoleLevel))
            {
                lock (s_lock)
                {
                    Console.Error.WriteLine("[" + (type == LogType.Log ? "Info" : type.ToString()) + "] " + message);
                    if (type == LogType.Exception && stackTrace != null) Console.Error.WriteLine(stackTrace);
                }
            }
            Application.RaiseLog(message, stackTrace ?? "", type);
        }

        static int Rank(LogType t)
        {
            switch (t) { case LogType.Log: return 0; case LogType.Warning: return 1; default: return 2; }
        }

        public static void Log(object message) { s_logger.Log(LogType.Log, message); }
        /// <summary>
        /// This overload drops its context object, as do the other context overloads of LogWarning,
        /// LogError and Assert. Unity hands the context on to the log handler.
        /// </summary>
        public static void Log(object message, Object context) { s_logger.Log(LogType.Log, message); }
        public static void LogFormat(string format, params object[] args) { s_logger.LogFormat(LogType.Log, null, format, args); }
        public static void LogFormat(Object context, string format, params object[] args) { s_logger.LogFormat(LogType.Log, context, format, args); }
        public static void LogWarning(object message) { s_logger.Log(LogType.Warning, message); }
        public static void LogWarning(object message, Object context) { s_logger.Log(LogType.Warning, message); }
        public static void LogWarningFormat(string format, params object[] args) { s_logger.LogFormat(LogType.Warning, null, format, args); }
        public static void LogWarningFormat(Object context, string format, params object[] args) { s_logger.LogFormat(LogType.Warning, context, format, args); }
        public static void LogError(object message) { s_logger.Log(LogType.Error, message); }
        public static void LogError(object message, Object context) { s_logger.Log(LogType.Error, message); }
        public static void LogErrorFormat(string format, params object[] args) { s_logger.LogFormat(LogType.Error, null, format, args); }
        public static void LogErrorFormat(Object context, string format, params object[] args) { s_logger.LogFormat(LogType.Error, context, format, args); }
        public static void LogException(Exception exception) { s_logger.LogException(exception, null); }
        public static void LogException(Exception exception, Object context) { s_logger.LogException(exception, context); }

        public static void Assert(bool condition) { if (!condition) s_logger.Log(LogType.Assert, "Assertion failed"); }
        public static void Assert(bool condition, object message) { if (!condition) s_logger.Log(LogType.Assert, message); }
        public static void Assert(bool condition, string message) { if (!condition) s_logger.Log(LogType.Assert, message); }
        public static void Assert(bool condition, object message, Object context) { if (!condition) s_logger.Log(LogType.Assert, message); }

        /// <summary>
        /// These draw nothing and Break does nothing. In Unity the draw calls show lines in the
        /// Scene view and Break pauses the Editor.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration, bool depthTest) { }
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
        public static void Break() { }
    }
}
