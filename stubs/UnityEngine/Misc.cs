// Stand-in for Unity's engine services: Time, Application, PlayerPrefs (kept in a file), Screen,
// Input (no device: nothing is ever pressed), SystemInfo and the attributes the game's code carries.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's engine services for a program run without the engine: the clock moves only
    /// when Advance is called with a step, paths and prefs live on disk, and the platform, screen
    /// and input give fixed answers.
    /// </summary>
    public static class Time
    {
        private static float s_TimeScale = 1f;

        public static float time { get; private set; }

        public static float deltaTime { get; private set; }

        public static float unscaledDeltaTime { get; private set; }

        public static float realtimeSinceStartup { get; private set; }

        public static float fixedDeltaTime { get; set; } = 0.02f;

        public static float maximumParticleDeltaTime { get; set; } = 0.03f;

        public static float timeScale
        {
            get { return s_TimeScale; }
            set { s_TimeScale = Math.Max(0f, value); }
        }

        internal static void Advance(float step)
        {
            unscaledDeltaTime = step;
            deltaTime = step * s_TimeScale;
            realtimeSinceStartup += step;
            time += deltaTime;
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16
    }

    public static class Application
    {
        private static string s_DataPath;
        private static string s_PersistentDataPath;

        internal static bool s_QuitRequested;

        // The game's Assets folder: src/Assets of the checkout that holds this program.
        public static string dataPath
        {
            get
            {
                if (s_DataPath == null)
                {
                    string dir = AppContext.BaseDirectory;
                    while (dir != null && !Directory.Exists(Path.Combine(dir, "src", "Assets")))
                    {
                        dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                    }
                    s_DataPath = Path.Combine(dir ?? Directory.GetCurrentDirectory(), "src", "Assets").Replace('\\', '/');
                }
                return s_DataPath;
            }
        }

        internal static string streamingAssetsPath
        {
            get { return dataPath + "/StreamingAssets"; }
        }

        // GAME_PERSISTENT_PATH when set, else a folder under the user's temp folder.
        public static string persistentDataPath
        {
            get
            {
                if (s_PersistentDataPath == null)
                {
                    string path = Environment.GetEnvironmentVariable("GAME_PERSISTENT_PATH");
                    if (string.IsNullOrEmpty(path))
                    {
                        path = Path.Combine(Path.GetTempPath(), "game-persistent");
                    }
                    Directory.CreateDirectory(path);
                    s_PersistentDataPath = path.Replace('\\', '/');
                }
                return s_PersistentDataPath;
            }
        }

        public static RuntimePlatform platform
        {
            // Always LinuxPlayer in this stub, whatever machine runs it, where Unity reports the
            // platform actually running.
            get { return RuntimePlatform.LinuxPlayer; }
        }

        public static bool isPlaying
        {
            // Always true here, where Unity gives false in the editor outside play mode.
            get { return true; }
        }

        /// <summary>
        /// Only sets s_QuitRequested in this stub, so nothing closes until some caller reads that
        /// flag, unlike a Unity player, which shuts down.
        /// </summary>
        public static void Quit()
        {
            s_QuitRequested = true;
        }
    }

    // PlayerPrefs kept in a text file under Application.persistentDataPath, one key a line.
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> s_Values;

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (s_Values == null)
                {
                    s_Values = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string line in File.ReadAllLines(FilePath))
                        {
                            int tab = line.IndexOf('\t');
                            if (tab > 0)
                            {
                                s_Values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                            }
                        }
                    }
                }
                return s_Values;
            }
        }

        private static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        private static string Unescape(string s)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    c = s[++i];
                    c = c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Every Set writes the whole file at once here, where Unity holds changes in memory until
        /// Save or quit.
        /// </summary>
        private static void Set(string key, string value)
        {
            Values[key] = value;
            Save();
        }

        internal static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in Values)
            {
                lines.Add(Escape(kv.Key) + "\t" + Escape(kv.Value));
            }
            File.WriteAllLines(FilePath, lines);
        }

        // Forgets the values read so far, so the next call reads the file again.
        internal static void Reload()
        {
            s_Values = null;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            if (Values.Remove(key))
            {
                Save();
            }
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value.ToString(CultureInfo.InvariantCulture));
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            string s;
            int v;
            return Values.TryGetValue(key, out s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0f);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            string s;
            float v;
            return Values.TryGetValue(key, out s) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Set(key, value ?? "");
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            string s;
            return Values.TryGetValue(key, out s) ? s : defaultValue;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1080 by 1920 in this stub, where Unity reports the real screen or window size.
        /// </summary>
        public static int width
        {
            get { return 1080; }
        }

        public static int height
        {
            get { return 1920; }
        }

        public static int sleepTimeout { get; set; }
    }

    public static class SystemInfo
    {
        public static string operatingSystem
        {
            get { return Environment.OSVersion.ToString(); }
        }

    }

    public enum KeyCode
    {
        None = 0,
        Alpha1 = 49,
        Alpha2 = 50,
        Alpha3 = 51,
        A = 97,
        D = 100,
        S = 115,
        W = 119
    }

    // There is no keyboard, mouse or touch screen here: nothing is ever pressed.
    public static class Input
    {
        public static bool multiTouchEnabled { get; set; } = true;

        public static Vector3 mousePosition
        {
            get { return Vector3.zero; }
        }

        public static bool GetKey(KeyCode key)
        {
            return false;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return false;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return false;
        }

        public static bool GetMouseButtonDown(int button)
        {
            return false;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return false;
        }

    }

    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public readonly string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public readonly float min;
        public readonly float max;

        public RangeAttribute(float min, float max)
        {
            this.min = min;
            this.max = max;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        internal readonly Type m_Type0;
        internal readonly Type m_Type1;
        internal readonly Type m_Type2;

        /// <summary>
        /// Only this one-type constructor exists here, so m_Type1 and m_Type2 always stay null;
        /// Unity also takes two or three types.
        /// </summary>
        public RequireComponent(Type requiredComponent)
        {
            m_Type0 = requiredComponent;
        }

    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        /// <summary>
        /// The menu name is dropped in this stub, where Unity keeps it as the component's menu
        /// path.
        /// </summary>
        public AddComponentMenu(string menuName)
        {
        }

    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute
    {
    }

    public class UnityException : Exception
    {
        public UnityException()
        {
        }

        public UnityException(string message) : base(message)
        {
        }
    }
}
