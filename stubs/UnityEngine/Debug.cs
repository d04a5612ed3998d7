// Stands in for Unity's UnityEngine.Debug and its logger (Debug.unityLogger, ILogHandler, LogType):
// a message is a line on standard output, unless the logger's logEnabled is off.
using System;

namespace UnityEngine
{
    public enum LogType { Error, Assert, Warning, Log, Exception }

    public interface ILogHandler
    {
        void LogFormat(LogType logType, Object context, string format, params object[] args);
        void LogException(Exception exception, Object context);
    }

    public interface ILogger : ILogHandler
    {
        ILogHandler logHandler { get; set; }
        bool logEnabled { get; set; }
    }

    public class Logger : ILogger
    {
        public Logger(ILogHandler logHandler) { this.logHandler = logHandler; }
        public ILogHandler logHandler { get; set; }
        public bool logEnabled { get; set; } = true;
        public void LogFormat(LogType logType, Object context, string format, params object[] args)
        {
            if (logEnabled) logHandler.LogFormat(logType, context, format, args);
        }
        public void LogException(Exception exception, Object context)
        {
            if (logEnabled) logHandler.LogException(exception, context);
        }
    }

    public static class Debug
    {
        sealed class ConsoleHandler : ILogHandler
        {
            public void LogFormat(LogType logType, Object context, string format, params object[] args) =>
                Console.WriteLine((logType == LogType.Log ? "" : logType + ": ") + string.Format(format, args));
            public void LogException(Exception exception, Object context) => Console.WriteLine("Exception: " + exception);
        }

        public static ILogger unityLogger { get; } = new Logger(new ConsoleHandler());
        /// <summary>
        /// Always false here, where Unity gives true in the editor and in development builds.
        /// </summary>
        public static bool isDebugBuild => false;
        public static bool developerConsoleVisible { get; set; }
        public static void Log(object message) => unityLogger.LogFormat(LogType.Log, null, "{0}", message);
        public static void LogWarning(object message) => unityLogger.LogFormat(LogType.Warning, null, "{0}", message);
        public static void LogError(object message) => unityLogger.LogFormat(LogType.Error, null, "{0}", message);
        public static void LogException(Exception exception) => unityLogger.LogException(exception, null);
    }
}
