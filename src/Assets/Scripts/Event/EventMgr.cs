using System;
using System.Collections.Generic;

namespace Assets.Scripts.Event
{
    /// <summary>
    /// The game's event hub: listeners are kept per event type and called in the order they were
    /// added. A listener may add or remove listeners, itself included, while an event is dispatched.
    /// </summary>
    public class EventMgr
    {
        public delegate void CoreEventDelegate<T>(CoreEvent<T> e);

        private static EventMgr mInstance;

        public static EventMgr Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new EventMgr();
                }
                return mInstance;
            }
        }

        private readonly Dictionary<EnumEventType, List<Delegate>> mListeners = new Dictionary<EnumEventType, List<Delegate>>();

        /// <summary>
        /// Adding a listener that is already there does nothing.
        /// </summary>
        public void AddEventListener<T>(EnumEventType type, CoreEventDelegate<T> listener)
        {
            List<Delegate> list;
            if (!mListeners.TryGetValue(type, out list))
            {
                list = new List<Delegate>();
                mListeners[type] = list;
            }
            if (!list.Contains(listener))
            {
                list.Add(listener);
            }
        }

        public void RemoveEventListener<T>(EnumEventType type, CoreEventDelegate<T> listener)
        {
            List<Delegate> list;
            if (mListeners.TryGetValue(type, out list))
            {
                list.Remove(listener);
            }
        }

        /// <summary>
        /// Calls the listeners of the event's type that take its payload type. One removed by an
        /// earlier listener of the same dispatch is not called.
        /// </summary>
        public void DispatchEvent<T>(CoreEvent<T> e)
        {
            List<Delegate> list;
            if (!mListeners.TryGetValue(e.EventType, out list))
            {
                return;
            }
            foreach (Delegate listener in list.ToArray())
            {
                if (listener is CoreEventDelegate<T> typed && list.Contains(listener))
                {
                    typed(e);
                }
            }
        }

        public bool ContainsEventListener(EnumEventType type)
        {
            List<Delegate> list;
            return mListeners.TryGetValue(type, out list) && list.Count > 0;
        }

        public void CleanEventListener(EnumEventType type)
        {
            mListeners.Remove(type);
        }
    }
}
