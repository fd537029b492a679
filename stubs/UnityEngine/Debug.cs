// Stand-in for Unity's UnityEngine.Debug: the game's log lines go to stderr.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        static void Write(string level, object message)
        {
            Console.Error.WriteLine(level + message);
        }

        public static void Log(object message) { Write("", message); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogError(object message) { Write("Error: ", message); }
        public static void LogFormat(string format, params object[] args) { Write("", string.Format(format, args)); }
    }
}
