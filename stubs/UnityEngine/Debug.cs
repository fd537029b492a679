// Stand-in for Unity's UnityEngine.Debug: the game's log lines go to stderr, unless the game turns
// its logger off (Debug.unityLogger.logEnabled = false).
using System;

namespace UnityEngine
{
    public static class Debug
    {
        private sealed class Logger : ILogger
        {
            public bool logEnabled { get; set; } = true;
        }

        private static readonly Logger s_Logger = new Logger();

        public static ILogger unityLogger
        {
            get { return s_Logger; }
        }

        static void Write(string level, object message)
        {
            if (s_Logger.logEnabled)
            {
                Console.Error.WriteLine(level + message);
            }
        }

        public static void Log(object message) { Write("", message); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogError(object message) { Write("Error: ", message); }
        public static void LogFormat(string format, params object[] args) { Write("", string.Format(format, args)); }
        /// <summary>
        /// Draws nothing in this stub, unlike Unity, which shows the line in the Scene view for the
        /// duration.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
    }
}
