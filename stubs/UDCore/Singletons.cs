// Stand-in for the game maker's framework UDCore.UD, which can't be had: its singletons.
// TSingle<T> is a lazily made plain object; TSingleBehaviour<T> a MonoBehaviour that makes its own
// GameObject on first use and survives scene loads; ManagerSingleBehaviour.Clear() resets them all.
using System.Collections.Generic;
using UnityEngine;

namespace UDCore.UD.Single
{
    public class TSingle<T> where T : class, new()
    {
        private static T s_Instance;

        public static T Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new T();
                }
                return s_Instance;
            }
        }
    }
}

namespace UDCore.UD.Unity
{
    public abstract class TSingleBehaviour<T> : MonoBehaviour where T : TSingleBehaviour<T>
    {
        private static T s_Instance;

        // Declares no Awake or Start of its own, so a subclass's own messages are the ones that run.
        public static T Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    DontDestroyOnLoad(go);
                    s_Instance = go.AddComponent<T>();
                    ManagerSingleBehaviour.s_Live.Add(new KeyValuePair<MonoBehaviour, System.Action>(s_Instance, s_Instance.Clear));
                }
                return s_Instance;
            }
        }

        public abstract void Clear();
    }

    public static class ManagerSingleBehaviour
    {
        internal static readonly List<KeyValuePair<MonoBehaviour, System.Action>> s_Live = new List<KeyValuePair<MonoBehaviour, System.Action>>();

        // Calls Clear() on every live TSingleBehaviour.
        public static void Clear()
        {
            s_Live.RemoveAll(s => s.Key == null);
            foreach (KeyValuePair<MonoBehaviour, System.Action> single in s_Live.ToArray())
            {
                single.Value();
            }
        }
    }
}
