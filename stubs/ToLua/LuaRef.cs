// Stand-in for ToLua's LuaInterface.LuaTable and LuaFunction: a Lua value held from C# by a
// registry reference (KeraLua Ref). A collected one gives its reference back on the Lua thread, at
// the state's next chunk or call.
using System;
using KeraLua;

namespace LuaInterface
{
    public abstract class LuaRef : IDisposable
    {
        protected readonly LuaState m_State;
        private int m_Ref;

        internal LuaRef(LuaState state, int reference)
        {
            m_State = state;
            m_Ref = reference;
        }

        ~LuaRef()
        {
            if (m_Ref != 0)
            {
                m_State.m_Unrefs.Enqueue(m_Ref);
            }
        }

        internal void Push(Lua l)
        {
            if (m_Ref == 0 || m_State.IsClosed)
            {
                throw new LuaException("the Lua value was disposed");
            }
            LuaState.PushRef(l, m_Ref);
        }

        public void Dispose()
        {
            if (m_Ref != 0 && !m_State.IsClosed)
            {
                m_State.lua.Unref(LuaRegistry.Index, m_Ref);
            }
            m_Ref = 0;
            GC.SuppressFinalize(this);
        }
    }

    public class LuaTable : LuaRef
    {
        internal LuaTable(LuaState state, int reference) : base(state, reference)
        {
        }

        // t[key], raw (no metamethods run outside a protected call).
        public object this[string key]
        {
            get
            {
                Lua l = m_State.lua;
                Push(l);
                LuaState.RawGetField(l, -1, key);
                object value = m_State.ToObject(l, -1);
                l.Pop(2);
                return value;
            }
            set
            {
                Lua l = m_State.lua;
                Push(l);
                m_State.Push(l, value);
                LuaState.RawSetField(l, -2, key);
                l.Pop(1);
            }
        }

        // The function t[name], or null if it is not a function.
        public LuaFunction GetLuaFunction(string name)
        {
            return this[name] as LuaFunction;
        }

        public override string ToString()
        {
            return "table";
        }
    }

    public class LuaFunction : LuaRef
    {
        internal LuaFunction(LuaState state, int reference) : base(state, reference)
        {
        }

        // Calls the function; a Lua error becomes a LuaException. Returns its results.
        public object[] Call(params object[] args)
        {
            Lua l = m_State.lua;
            m_State.Collect();
            int top = l.GetTop();
            Push(l);
            args = args ?? new object[] { null };
            foreach (object arg in args)
            {
                m_State.Push(l, arg);
            }
            return m_State.PCall(l, top, args.Length);
        }

        public override string ToString()
        {
            return "function";
        }
    }
}
