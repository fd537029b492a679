// Stand-in for Unity's UnityEngine.Events: UnityEvent and UnityAction. A persistent call is a
// handler wired in a (placeholder) prefab: a method called by name on a target component.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public abstract class UnityEventBase
    {
        internal List<KeyValuePair<Object, string>> m_Persistent = new List<KeyValuePair<Object, string>>();

        internal void AddPersistentCall(Object target, string method)
        {
            m_Persistent.Add(new KeyValuePair<Object, string>(target, method));
        }

        public abstract void RemoveAllListeners();

        protected void InvokePersistent(object arg)
        {
            foreach (KeyValuePair<Object, string> call in m_Persistent.ToArray())
            {
                if (call.Key is MonoBehaviour mb && mb)
                {
                    // A call wired with its own argument, Method(2), passes that instead.
                    int paren = call.Value.IndexOf('(');
                    Engine.CallByName(mb, paren < 0 ? call.Value : call.Value.Substring(0, paren), paren < 0 ? arg : call.Value.Substring(paren + 1).TrimEnd(')'));
                }
            }
        }

        // The copy an instantiated clone gets: its wired calls re-pointed at the clone's own objects;
        // listeners added by code are not part of the copy, as in Unity.
        internal UnityEventBase CloneFor(Dictionary<Object, Object> map)
        {
            UnityEventBase copy = (UnityEventBase)MemberwiseClone();
            copy.m_Persistent = new List<KeyValuePair<Object, string>>();
            foreach (KeyValuePair<Object, string> call in m_Persistent)
            {
                Object target;
                copy.m_Persistent.Add(new KeyValuePair<Object, string>(map.TryGetValue(call.Key, out target) ? target : call.Key, call.Value));
            }
            copy.NewListenerList();
            return copy;
        }

        protected abstract void NewListenerList();
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        private List<UnityAction> m_Calls = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            m_Calls.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            // List.Remove drops only the first matching delegate here, whereas Unity's
            // RemoveListener removes every registered call with the same target and method.
            m_Calls.Remove(call);
        }

        public override void RemoveAllListeners()
        {
            m_Calls.Clear();
        }

        public void Invoke()
        {
            InvokePersistent(null);
            foreach (UnityAction call in m_Calls.ToArray())
            {
                call();
            }
        }

        protected override void NewListenerList()
        {
            m_Calls = new List<UnityAction>();
        }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        private List<UnityAction<T0>> m_Calls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            m_Calls.Add(call);
        }

        public void RemoveListener(UnityAction<T0> call)
        {
            m_Calls.Remove(call);
        }

        public override void RemoveAllListeners()
        {
            m_Calls.Clear();
        }

        public void Invoke(T0 arg0)
        {
            InvokePersistent(arg0);
            foreach (UnityAction<T0> call in m_Calls.ToArray())
            {
                call(arg0);
            }
        }

        protected override void NewListenerList()
        {
            m_Calls = new List<UnityAction<T0>>();
        }
    }
}
