/*
 * Lets Lua scripts listen for and dispatch typed events through EventMgr. Each Lua callback is
 * wrapped in an EventMgr.CoreEventDelegate<T> closure, and the closure is stored so that the same
 * delegate instance can later be handed back to EventMgr.RemoveEventListener. The public Int, Bool
 * and String methods only fix T. The Dispatch methods leave mListeners alone: they wrap the
 * payload in a CoreEvent<T> and pass it to EventMgr.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace Assets.Scripts.Event
{
    /// <summary>
    /// EventMgr for Lua (bound by Assets_Scripts_Event_LuaEventMgrWrap): a Lua listener is added
    /// under the event type, its payload type and a number the script picks, and is removed by the
    /// same three. Adding again under the same key replaces the listener. A listener is called with
    /// the table given when it was added and the event's payload.
    /// </summary>
    public class LuaEventMgr
    {
        public delegate void LuaDelegate<T>(LuaTable table, T data);

        private static LuaEventMgr mInstance;

        public static LuaEventMgr Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new LuaEventMgr();
                }
                return mInstance;
            }
        }

        /// <summary>
        /// Maps (payload type, event type, script key) to the wrapper registered with EventMgr.
        /// Because typeof(T) is part of the key, the same event type and key under int and under
        /// bool are two separate listeners.
        /// </summary>
        private readonly Dictionary<(Type, EnumEventType, int), Delegate> mListeners = new Dictionary<(Type, EnumEventType, int), Delegate>();

        public void AddEventListenerInt(EnumEventType type, LuaDelegate<int> callback, LuaTable table, int key)
        {
            Add(type, callback, table, key);
        }

        public void AddEventListenerBool(EnumEventType type, LuaDelegate<bool> callback, LuaTable table, int key)
        {
            Add(type, callback, table, key);
        }

        public void AddEventListenerString(EnumEventType type, LuaDelegate<string> callback, LuaTable table, int key)
        {
            Add(type, callback, table, key);
        }

        public void RemoveEventListenerInt(EnumEventType type, int key)
        {
            Remove<int>(type, key);
        }

        public void RemoveEventListenerBool(EnumEventType type, int key)
        {
            Remove<bool>(type, key);
        }

        public void RemoveEventListenerString(EnumEventType type, int key)
        {
            Remove<string>(type, key);
        }

        public void DispatchEventInt(EnumEventType type, int data)
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<int>(type, data));
        }

        public void DispatchEventBool(EnumEventType type, bool data)
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(type, data));
        }

        public void DispatchEventString(EnumEventType type, string data)
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<string>(type, data));
        }

        public void DispatchEventVector3(EnumEventType type, Vector3 data)
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(type, data));
        }

        public void DispathEventTransform(EnumEventType type, Transform data)
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(type, data));
        }

        private void Add<T>(EnumEventType type, LuaDelegate<T> callback, LuaTable table, int key)
        {
            // Removing first unregisters any earlier wrapper under the same key from EventMgr.
            // Without this, the old wrapper would stay subscribed and be orphaned once the
            // dictionary entry is overwritten.
            Remove<T>(type, key);
            // A null callback therefore only removes the listener.
            if (callback == null)
            {
                return;
            }
            // The closure captures table, so each call passes the table given at add time together
            // with the event's Data.
            EventMgr.CoreEventDelegate<T> listener = e => callback(table, e.Data);
            mListeners[(typeof(T), type, key)] = listener;
            EventMgr.Instance.AddEventListener(type, listener);
        }

        private void Remove<T>(EnumEventType type, int key)
        {
            Delegate listener;
            // The cast below cannot fail, because the key's typeof(T) matches the T the wrapper
            // was built with. An unknown key is a no-op.
            if (mListeners.Remove((typeof(T), type, key), out listener))
            {
                EventMgr.Instance.RemoveEventListener(type, (EventMgr.CoreEventDelegate<T>)listener);
            }
        }
    }
}
