// The stand-in engine's player loop (not a Unity API): runs frames of a fixed time step and turns
// typed lines into input, for host/ and the tests.
//   click <path>          click the Button, wired handler or IPointerClickHandler at that path
//   type <path> <text>    fill the InputField at that path, or pick the Dropdown option with that text
//   show [path]           print the active objects (under path) with their texts
//   wait <seconds>        run that much time, on the clock (replies from outside arrive)
//   frames <n>            run n frames
//   pause / resume        the application goes to the background / comes back (OnApplicationPause)
//   quit                  stop
// A path starts with a root object's name: UIManager/Canvas_Base/Login(Clone)/BtnOk.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class StandInPlayer
    {
        // Game time one frame advances (before Time.timeScale).
        public static float FrameStep = 1f / 30f;

        public static IReadOnlyList<Exception> Exceptions
        {
            get { return Engine.Exceptions; }
        }

        public static bool QuitRequested
        {
            get { return Application.s_QuitRequested; }
        }

        // Drops every object, timer and loaded asset: a fresh process, as far as the engine goes.
        public static void Reset()
        {
            Engine.Reset();
            AssetBundle.UnloadAllAssetBundles(true);
            Application.s_QuitRequested = false;
            PlayerPrefs.Reload();
        }

        // Starts the scene that the host builds in code: no objects yet, the active scene so named.
        public static void BeginScene(string name)
        {
            Reset();
            SceneManagement.SceneManager.SetStartScene(name);
        }

        public static void RunFrames(int n)
        {
            for (int i = 0; i < n && !Application.s_QuitRequested; i++)
            {
                Engine.RunFrame(FrameStep);
            }
        }

        // Runs frames until that much unscaled game time has passed.
        public static void RunSeconds(float seconds)
        {
            RunFrames(Math.Max(1, (int)Math.Ceiling(seconds / FrameStep - 1e-4)));
        }

        // Runs frames until the condition holds or the time runs out; says whether it held. These
        // frames keep to the clock, as Unity's do, so that what comes from outside (a server's reply)
        // has the time to arrive.
        public static bool RunUntil(Func<bool> condition, float maxSeconds)
        {
            int frames = (int)Math.Ceiling(maxSeconds / FrameStep);
            System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
            for (int i = 0; i < frames && !condition(); i++)
            {
                System.Threading.Thread.Sleep(Math.Max(0, (int)(i * FrameStep * 1000) - (int)clock.ElapsedMilliseconds));
                RunFrames(1);
            }
            return condition();
        }

        public static void SetApplicationPaused(bool paused)
        {
            Engine.SendToAll("OnApplicationFocus", !paused);
            Engine.SendToAll("OnApplicationPause", paused);
        }

        public static void SendApplicationQuit()
        {
            Engine.SendToAll("OnApplicationQuit", null);
        }

        public static GameObject FindPath(string path)
        {
            string[] parts = path.Trim('/').Split(new[] { '/' }, 2);
            foreach (GameObject root in Engine.Roots())
            {
                if (root.name == parts[0])
                {
                    if (parts.Length == 1)
                    {
                        return root;
                    }
                    Transform t = root.transform.FindExisting(parts[1]);
                    if (t != null)
                    {
                        return t.gameObject;
                    }
                }
            }
            return null;
        }

        public static string PathOf(GameObject go)
        {
            string path = go.name;
            for (Transform t = go.transform.parent; t != null; t = t.parent)
            {
                path = t.name + "/" + path;
            }
            return path;
        }

        // Clicks an active object: its Button (when interactable), its Toggle, its wired handler
        // or its IPointerClickHandler components, after the press and release that a tap sends
        // first (IPointerDownHandler, IPointerUpHandler), as Unity's input module does. Returns
        // what happened.
        public static string Click(string path)
        {
            GameObject go = FindPath(path);
            if (go == null)
            {
                return "no object at " + path;
            }
            if (!go.activeInHierarchy)
            {
                return path + " is not active";
            }
            bool clicked = false;
            PointerEventData data = new PointerEventData(EventSystem.current);
            foreach (Component c in go.GetComponents<Component>())
            {
                Catch(() => (c as IPointerDownHandler)?.OnPointerDown(data));
            }
            foreach (Component c in go.GetComponents<Component>())
            {
                Catch(() => (c as IPointerUpHandler)?.OnPointerUp(data));
            }
            foreach (Component c in go.GetComponents<Component>())
            {
                if (c is Selectable s && !(s.interactable && s.enabled))
                {
                    return path + " is not interactable";
                }
                if (c is IPointerClickHandler handler && c is Behaviour b && b.enabled)
                {
                    Catch(() => handler.OnPointerClick(data));
                    clicked = true;
                }
            }
            return clicked ? "clicked " + path : path + " has nothing to click";
        }

        // A handler's exception is reported and the input goes on, as Unity's event system does.
        private static void Catch(Action handle)
        {
            try
            {
                handle();
            }
            catch (Exception e)
            {
                Engine.Report(e);
            }
        }

        public static string Type(string path, string text)
        {
            GameObject go = FindPath(path);
            Dropdown dropdown = go == null ? null : go.GetComponents<Component>().OfType<Dropdown>().FirstOrDefault();
            if (dropdown != null)
            {
                int index = dropdown.options.FindIndex(o => o.text == text);
                if (index < 0)
                {
                    return "no option " + text + " at " + path;
                }
                dropdown.value = index;
                return "picked " + text + " at " + path;
            }
            InputField field = go == null ? null : go.GetComponent<InputField>();
            if (field == null)
            {
                return "no input field at " + path;
            }
            field.text = text;
            field.onEndEdit.Invoke(text);
            return "typed into " + path;
        }

        // The active objects under path (or every root), one a line, indented by depth, with the
        // text that their Text, InputField, Toggle, Slider and Image components show.
        public static string Show(string path)
        {
            List<string> lines = new List<string>();
            IEnumerable<GameObject> starts = string.IsNullOrEmpty(path) ? Engine.Roots() : new[] { FindPath(path) };
            foreach (GameObject start in starts)
            {
                if (start == null)
                {
                    return "no object at " + path;
                }
                ShowTree(start, 0, lines);
            }
            return string.Join("\n", lines);
        }

        private static void ShowTree(GameObject go, int depth, List<string> lines)
        {
            if (!go.activeInHierarchy)
            {
                return;
            }
            string line = new string(' ', depth * 2) + go.name;
            foreach (Component c in go.GetComponents<Component>())
            {
                string shown = Shown(c);
                if (shown != null)
                {
                    line += "  " + shown;
                }
            }
            lines.Add(line);
            foreach (Transform child in go.transform.m_Children.ToArray())
            {
                ShowTree(child.gameObject, depth + 1, lines);
            }
        }

        private static string Shown(Component c)
        {
            if (c is Text text && !string.IsNullOrEmpty(text.text))
            {
                return "\"" + text.text.Replace("\n", "\\n") + "\"";
            }
            if (c is InputField input)
            {
                return "[input \"" + input.text + "\"]";
            }
            if (c is Toggle toggle)
            {
                return toggle.isOn ? "[on]" : "[off]";
            }
            if (c is Dropdown dropdown && dropdown.options.Count > 0)
            {
                return "[" + string.Join(" | ", dropdown.options.Select(o => o.text)) + ": " + dropdown.options[dropdown.value].text + "]";
            }
            if (c is Slider slider)
            {
                return "[" + slider.value.ToString("0.##", CultureInfo.InvariantCulture) + "]";
            }
            if (c is Button button)
            {
                return button.interactable ? "[button]" : "[button, off]";
            }
            return null;
        }

        // Carries out one typed line; returns what it printed.
        public static string Execute(string line)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                return "";
            }
            string[] words = line.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            switch (words[0])
            {
                case "click":
                    return words.Length < 2 ? "usage: click <path>" : Click(line.Substring(6).Trim());
                case "type":
                    return words.Length < 2 ? "usage: type <path> <text>" : Type(words[1], words.Length > 2 ? words[2] : "");
                case "show":
                    return Show(words.Length > 1 ? line.Substring(5).Trim() : null);
                case "wait":
                    float seconds;
                    if (words.Length < 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                    {
                        return "usage: wait <seconds>";
                    }
                    RunUntil(() => false, seconds);
                    return "";
                case "frames":
                    int n;
                    if (words.Length < 2 || !int.TryParse(words[1], out n))
                    {
                        return "usage: frames <n>";
                    }
                    RunFrames(n);
                    return "";
                case "pause":
                case "resume":
                    SetApplicationPaused(words[0] == "pause");
                    return "";
                case "quit":
                    Application.Quit();
                    return "";
                default:
                    return "unknown command: " + words[0];
            }
        }

        // Reads typed lines until quit or the end of input. The frames run on the clock all the
        // while, as Unity's do, and a line is carried out between two frames as it comes.
        public static void Run(TextReader input, TextWriter output)
        {
            System.Collections.Concurrent.BlockingCollection<string> lines = new System.Collections.Concurrent.BlockingCollection<string>();
            System.Threading.Thread reader = new System.Threading.Thread(() =>
            {
                string read;
                while ((read = input.ReadLine()) != null)
                {
                    lines.Add(read);
                }
                lines.CompleteAdding();
            });
            reader.IsBackground = true;
            reader.Start();
            while (!Application.s_QuitRequested && !lines.IsCompleted)
            {
                string line;
                if (lines.TryTake(out line, (int)(FrameStep * 1000)))
                {
                    string said = Execute(line);
                    if (said.Length > 0)
                    {
                        output.WriteLine(said);
                        output.Flush();
                    }
                }
                RunFrames(1);
            }
            SendApplicationQuit();
        }
    }
}
