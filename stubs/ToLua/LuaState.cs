// Stand-in for ToLua's LuaInterface.LuaState: one Lua 5.4 state (through the KeraLua package) holding
// the classes that the game's *Wrap.cs files register, and the C# objects pushed into it.
//
// A registered class is a global Lua table named as the wrap names it (BeginClass's name, else the
// type's own name: "Assets.Scripts.Event.EventMgr" is the global EventMgr, flattened to its last
// part). Its functions are the wrap's LuaCSFunction callbacks; its fields go through the get_/set_
// callbacks by __index/__newindex. The same table is the metatable of the class's objects, so
// obj:Method() and obj.field work; a lookup that misses goes on to the nearest registered base class
// and ends at System.Object. A C# object is a userdata holding an int handle into this state's
// handle table; one userdata per live object, released by __gc.
//
// Errors: a C# callback never raises a Lua error itself (a longjmp across managed frames is not
// safe); LuaDLL.luaL_throw/toluaL_exception return a marker and the message, and the small Lua
// closure around every callback turns that into error(message).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }

    public class LuaState : IDisposable
    {
        // Helpers the class tables are built with: ERR marker, wrap(f), class(name).
        private const string Bootstrap = @"
local ERR = {}
local rawget, rawequal, error, tostring, setmetatable = rawget, rawequal, error, tostring, setmetatable
local function pass(a, ...)
  if rawequal(a, ERR) then error((...), 2) end
  return a, ...
end
local function wrap(f)
  return function(...) return pass(f(...)) end
end
local function find(c, o, k)
  repeat
    local v = rawget(c, k)
    if v ~= nil then return v end
    local g = rawget(c, '.get')[k]
    if g ~= nil then return g(o) end
    local any = rawget(c, '.any')
    if any ~= nil then return any(o, k) end
    c = rawget(c, '.base')
  until c == nil
  return nil
end
local function assign(c, o, k, v)
  local name = rawget(c, '.name')
  repeat
    local s = rawget(c, '.set')[k]
    if s ~= nil then return s(o, v) end
    if rawget(c, '.get')[k] ~= nil then error(name .. '.' .. tostring(k) .. ' is read-only', 2) end
    c = rawget(c, '.base')
  until c == nil
  error('field or property ' .. tostring(k) .. ' does not exist in ' .. name, 2)
end
local function class(name)
  local c = { ['.name'] = name, ['.get'] = {}, ['.set'] = {}, ['.tolua'] = true }
  c.__index = function(o, k) return find(c, o, k) end
  c.__newindex = function(o, k, v) return assign(c, o, k, v) end
  return setmetatable(c, { __index = c.__index, __newindex = c.__newindex, __tostring = function() return name end })
end
return ERR, wrap, class";

        private static readonly List<LuaState> s_Open = new List<LuaState>();

        internal readonly Lua lua;
        private readonly int m_ErrRef, m_WrapRef, m_ClassRef, m_CacheRef, m_TracebackRef;
        private readonly Dictionary<int, object> m_Objects = new Dictionary<int, object>();
        private readonly Dictionary<object, int> m_Handles = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        private readonly Dictionary<int, int> m_UserData = new Dictionary<int, int>();
        private int m_NextHandle = 1;
        private readonly Dictionary<Type, int> m_Classes = new Dictionary<Type, int>();
        private readonly Dictionary<Type, Type> m_BaseTypes = new Dictionary<Type, Type>();
        // Native Lua holds only function pointers: the delegates behind them are kept here.
        private readonly List<KeraLua.LuaFunction> m_Alive = new List<KeraLua.LuaFunction>();
        private readonly KeraLua.LuaFunction m_Gc;
        internal readonly ConcurrentQueue<int> m_Unrefs = new ConcurrentQueue<int>();
        private Type m_Current;
        private bool m_Closing;

        public LuaState()
        {
            lua = new Lua(true);
            lua.Encoding = new UTF8Encoding(false);
            if (lua.LoadString(Bootstrap, "tolua") != LuaStatus.OK || lua.PCall(0, 3, 0) != LuaStatus.OK)
            {
                throw new LuaException(lua.ToString(-1, false));
            }
            m_ClassRef = lua.Ref(LuaRegistry.Index);
            m_WrapRef = lua.Ref(LuaRegistry.Index);
            m_ErrRef = lua.Ref(LuaRegistry.Index);
            lua.NewTable();
            lua.NewTable();
            lua.PushString("v");
            lua.SetField(-2, "__mode");
            lua.SetMetaTable(-2);
            m_CacheRef = lua.Ref(LuaRegistry.Index);
            lua.GetGlobal("debug");
            lua.GetField(-1, "traceback");
            m_TracebackRef = lua.Ref(LuaRegistry.Index);
            lua.Pop(1);
            m_Gc = Gc;
            s_Open.Add(this);

            // System.Object ends every class chain: tostring, and dictionary/list reads by key.
            BeginClass(typeof(object), null, "System.Object", false);
            RegFunction("__tostring", ToLua.op_ToString);
            SetHidden(".any", IndexAny);
            EndClass();
            // The value read from a C# event: ev + f and ev - f make the EventObject its setter takes.
            BeginClass(typeof(EventObject), typeof(object), "EventObject", false);
            RegFunction("__add", EventAdd);
            RegFunction("__sub", EventSub);
            EndClass();
        }

        // The state whose Lua called into C#: L may be the main state or one of its coroutines.
        public static LuaState Get(IntPtr L)
        {
            foreach (LuaState s in s_Open)
            {
                if (s.lua.Handle == L)
                {
                    return s;
                }
            }
            IntPtr main = Lua.FromIntPtr(L).MainThread.Handle;
            foreach (LuaState s in s_Open)
            {
                if (s.lua.Handle == main)
                {
                    return s;
                }
            }
            throw new LuaException("no open LuaState for this Lua thread");
        }

        // The state opened last and still open (the game's, made by its Lua manager).
        internal static LuaState Main
        {
            get { return s_Open.Count > 0 ? s_Open[s_Open.Count - 1] : null; }
        }

        public bool IsClosed
        {
            get { return m_Closing; }
        }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            BeginClass(t, baseType, name, true);
        }

        private void BeginClass(Type t, Type baseType, string name, bool global)
        {
            if (m_Current != null)
            {
                throw new LuaException("BeginClass " + t + " inside class " + m_Current);
            }
            string luaName = name ?? t.Name;
            PushRef(lua, m_ClassRef);
            lua.PushString(luaName);
            Check(lua.PCall(1, 1, 0));
            lua.PushCFunction(m_Gc);
            RawSetField(lua, -2, "__gc");
            if (global)
            {
                lua.PushCopy(-1);
                lua.SetGlobal(luaName);
            }
            m_Classes[t] = lua.Ref(LuaRegistry.Index);
            m_BaseTypes[t] = baseType;
            m_Current = t;
            if (t != typeof(object))
            {
                PushRef(lua, m_Classes[t]);
                PushWrapped(ToLua.op_ToString);
                RawSetField(lua, -2, "__tostring");
                lua.Pop(1);
            }
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            PushRef(lua, CurrentClass());
            PushWrapped(func);
            RawSetField(lua, -2, name);
            lua.Pop(1);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            PushRef(lua, CurrentClass());
            foreach (KeyValuePair<string, LuaCSFunction> f in new[] { new KeyValuePair<string, LuaCSFunction>(".get", get), new KeyValuePair<string, LuaCSFunction>(".set", set) })
            {
                RawGetField(lua, -1, f.Key);
                if (f.Value != null)
                {
                    PushWrapped(f.Value);
                }
                else
                {
                    lua.PushNil();
                }
                lua.SetField(-2, name);
                lua.Pop(1);
            }
            lua.Pop(1);
        }

        // Links every class to its nearest registered base (classes may be registered in any order).
        public void EndClass()
        {
            CurrentClass();
            m_Current = null;
            foreach (KeyValuePair<Type, int> c in m_Classes)
            {
                Type b = m_BaseTypes[c.Key];
                int baseRef = b == null ? 0 : ClassOf(b);
                PushRef(lua, c.Value);
                if (baseRef != 0)
                {
                    PushRef(lua, baseRef);
                }
                else
                {
                    lua.PushNil();
                }
                RawSetField(lua, -2, ".base");
                lua.Pop(1);
            }
        }

        // Runs a chunk; a Lua error becomes a LuaException with its traceback.
        public void DoString(string chunk, string chunkName = "LuaState.DoString")
        {
            Run(chunk, chunkName);
        }

        // Runs a chunk and returns its first result as a T.
        public T DoString<T>(string chunk, string chunkName = "LuaState.DoString")
        {
            object[] results = Run(chunk, chunkName);
            return results.Length == 0 || results[0] == null ? default(T) : (T)ToLua.ChangeType(results[0], typeof(T));
        }

        private object[] Run(string chunk, string chunkName)
        {
            Collect();
            int top = lua.GetTop();
            if (lua.LoadString(chunk, chunkName) != LuaStatus.OK)
            {
                string message = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new LuaException(message);
            }
            return PCall(lua, top, 0);
        }

        // A global, read or set through the same translation as the wraps' arguments.
        public object this[string name]
        {
            get
            {
                lua.GetGlobal(name);
                object o = ToObject(lua, -1);
                lua.Pop(1);
                return o;
            }
            set
            {
                Push(lua, value);
                lua.SetGlobal(name);
            }
        }

        // A global function, or one inside a global table ("Table.func"); null if there is none.
        public LuaFunction GetFunction(string name)
        {
            return PushPath(name, LuaType.Function) ? new LuaFunction(this, lua.Ref(LuaRegistry.Index)) : null;
        }

        public LuaTable GetTable(string name)
        {
            return PushPath(name, LuaType.Table) ? new LuaTable(this, lua.Ref(LuaRegistry.Index)) : null;
        }

        private bool PushPath(string name, LuaType wanted)
        {
            string[] parts = name.Split('.');
            lua.PushGlobalTable();
            foreach (string part in parts)
            {
                if (lua.Type(-1) != LuaType.Table)
                {
                    lua.Pop(1);
                    return false;
                }
                RawGetField(lua, -1, part);
                lua.Remove(-2);
            }
            if (lua.Type(-1) != wanted)
            {
                lua.Pop(1);
                return false;
            }
            return true;
        }

        public void Dispose()
        {
            if (m_Closing)
            {
                return;
            }
            m_Closing = true;
            s_Open.Remove(this);
            lua.Close();
            m_Objects.Clear();
            m_Handles.Clear();
            m_UserData.Clear();
        }

        // Releases the references that collected LuaTable/LuaFunction objects held.
        internal void Collect()
        {
            int r;
            while (!m_Closing && m_Unrefs.TryDequeue(out r))
            {
                lua.Unref(LuaRegistry.Index, r);
            }
        }

        // Calls the function (and its arguments) above 'top' with a traceback handler.
        internal object[] PCall(Lua l, int top, int nargs)
        {
            PushRef(l, m_TracebackRef);
            l.Insert(top + 1);
            LuaStatus status = l.PCall(nargs, -1, top + 1);
            if (status != LuaStatus.OK)
            {
                string message = l.ToString(-1, false) ?? status.ToString();
                l.SetTop(top);
                throw new LuaException(message);
            }
            object[] results = new object[l.GetTop() - top - 1];
            for (int i = 0; i < results.Length; i++)
            {
                results[i] = ToObject(l, top + 2 + i);
            }
            l.SetTop(top);
            return results;
        }

        // t[key] = the value on top (popped), and t[key] pushed, without metamethods: a class
        // table's __newindex/__index are for its C# members.
        internal static void RawSetField(Lua l, int table, string key)
        {
            table = l.AbsIndex(table);
            l.PushString(key);
            l.Insert(-2);
            l.RawSet(table);
        }

        internal static LuaType RawGetField(Lua l, int table, string key)
        {
            table = l.AbsIndex(table);
            l.PushString(key);
            return l.RawGet(table);
        }

        internal static void PushRef(Lua l, int reference)
        {
            l.RawGetInteger(LuaRegistry.Index, reference);
        }

        private static void Check(LuaStatus status)
        {
            if (status != LuaStatus.OK)
            {
                throw new LuaException("tolua: " + status);
            }
        }

        private int CurrentClass()
        {
            if (m_Current == null)
            {
                throw new LuaException("RegFunction/RegVar/EndClass outside BeginClass");
            }
            return m_Classes[m_Current];
        }

        // The class table for a type: its own, or its nearest registered base's (System.Object last).
        private int ClassOf(Type t)
        {
            for (; t != null; t = t.BaseType)
            {
                int r;
                if (m_Classes.TryGetValue(t, out r))
                {
                    return r;
                }
            }
            return m_Classes[typeof(object)];
        }

        private void SetHidden(string key, LuaCSFunction func)
        {
            PushRef(lua, CurrentClass());
            PushWrapped(func);
            RawSetField(lua, -2, key);
            lua.Pop(1);
        }

        // A Lua closure around the callback: a C# exception or a thrown message becomes error().
        private void PushWrapped(LuaCSFunction func)
        {
            KeraLua.LuaFunction native = L =>
            {
                try
                {
                    return func(L);
                }
                catch (Exception e)
                {
                    return LuaDLL.toluaL_exception(L, e);
                }
            };
            m_Alive.Add(native);
            PushRef(lua, m_WrapRef);
            lua.PushCFunction(native);
            Check(lua.PCall(1, 1, 0));
        }

        // What a callback returns to raise a Lua error: the marker and the message.
        internal int Raise(Lua l, string message)
        {
            PushRef(l, m_ErrRef);
            l.PushString(message ?? "error");
            return 2;
        }

        // ---- C# objects as userdata ----

        internal void PushObject(Lua l, object o)
        {
            if (o == null)
            {
                l.PushNil();
                return;
            }
            int handle;
            if (m_Handles.TryGetValue(o, out handle))
            {
                PushRef(l, m_CacheRef);
                if (l.RawGetInteger(-1, handle) == LuaType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(2);
            }
            else
            {
                handle = m_NextHandle++;
                m_Objects[handle] = o;
                m_Handles[o] = handle;
                m_UserData[handle] = 0;
            }
            Marshal.WriteInt32(l.NewUserData(sizeof(int)), handle);
            m_UserData[handle]++;
            PushRef(l, ClassOf(o.GetType()));
            l.SetMetaTable(-2);
            PushRef(l, m_CacheRef);
            l.PushCopy(-2);
            l.RawSetInteger(-2, handle);
            l.Pop(1);
        }

        // The C# object behind a userdata this state made.
        internal bool TryGetObject(Lua l, int index, out object o)
        {
            o = null;
            if (l.Type(index) != LuaType.UserData || !l.GetMetaTable(index))
            {
                return false;
            }
            RawGetField(l, -1, ".tolua");
            bool ours = l.ToBoolean(-1);
            l.Pop(2);
            return ours && m_Objects.TryGetValue(Marshal.ReadInt32(l.ToUserData(index)), out o);
        }

        private int Gc(IntPtr L)
        {
            if (m_Closing)
            {
                return 0;
            }
            Lua l = Lua.FromIntPtr(L);
            int handle = Marshal.ReadInt32(l.ToUserData(1));
            int count;
            if (!m_UserData.TryGetValue(handle, out count))
            {
                return 0;
            }
            if (count > 1)
            {
                m_UserData[handle] = count - 1;
                return 0;
            }
            m_UserData.Remove(handle);
            object o;
            if (m_Objects.Remove(handle, out o))
            {
                m_Handles.Remove(o);
            }
            return 0;
        }

        // ---- translation between the Lua stack and C# values ----

        internal void Push(Lua l, object o)
        {
            switch (o)
            {
                case null:
                    l.PushNil();
                    return;
                case string s:
                    l.PushString(s);
                    return;
                case bool b:
                    l.PushBoolean(b);
                    return;
                // In ToLua, an enum value arrives in Lua as an object of its enum type: it
                // compares with the enum's named values and needs :ToInt() to become a number.
                // Here it arrives as a plain integer, so arithmetic works on it directly and
                // :ToInt() does not exist.
                case Enum e:
                    // An enum goes to Lua as its number (no enum class is registered).
                    l.PushInteger(Convert.ToInt64(e));
                    return;
                case int or long or short or sbyte or byte or ushort or uint:
                    l.PushInteger(Convert.ToInt64(o));
                    return;
                case float or double or decimal or ulong:
                    l.PushNumber(Convert.ToDouble(o));
                    return;
                // Every byte[] is pushed as a Lua string here, whether or not it is marked
                // [LuaByteBuffer]. ToLua does this only for marked ones and pushes any other
                // byte[] as an array object.
                case byte[] bytes:
                    // A byte string, as [LuaByteBuffer] asks.
                    l.PushBuffer(bytes);
                    return;
                // Every Vector3 is pushed as a new plain table with number fields x, y and z and
                // no metatable, so Vector3 methods and operators are not available on it in Lua.
                // ToLua instead builds it through its Lua-side Vector3 class, which carries those
                // methods.
                case UnityEngine.Vector3 v:
                    l.CreateTable(0, 3);
                    l.PushNumber(v.x);
                    l.SetField(-2, "x");
                    l.PushNumber(v.y);
                    l.SetField(-2, "y");
                    l.PushNumber(v.z);
                    l.SetField(-2, "z");
                    return;
                case LuaRef r:
                    r.Push(l);
                    return;
                default:
                    PushObject(l, o);
                    return;
            }
        }

        // Untyped: nil, boolean, number (double), string, C# object, LuaTable or LuaFunction.
        internal object ToObject(Lua l, int index)
        {
            switch (l.Type(index))
            {
                case LuaType.Boolean:
                    return l.ToBoolean(index);
                case LuaType.Number:
                    return l.ToNumber(index);
                case LuaType.String:
                    return l.ToString(index, false);
                case LuaType.Table:
                    l.PushCopy(index);
                    return new LuaTable(this, l.Ref(LuaRegistry.Index));
                case LuaType.Function:
                    l.PushCopy(index);
                    return new LuaFunction(this, l.Ref(LuaRegistry.Index));
                case LuaType.UserData:
                    object o;
                    return TryGetObject(l, index, out o) ? o : null;
                default:
                    return null;
            }
        }

        // The value at index as a t; false when it can't be one (nil is null for a reference type).
        internal bool TryGet(Lua l, int index, Type t, out object value)
        {
            value = null;
            LuaType lt = l.Type(index);
            if (t == typeof(object))
            {
                value = ToObject(l, index);
                return true;
            }
            if (lt == LuaType.Nil || lt == LuaType.None)
            {
                return !t.IsValueType || Nullable.GetUnderlyingType(t) != null;
            }
            t = Nullable.GetUnderlyingType(t) ?? t;
            object o;
            switch (lt)
            {
                case LuaType.Boolean:
                    if (t != typeof(bool))
                    {
                        return false;
                    }
                    value = l.ToBoolean(index);
                    return true;
                case LuaType.Number:
                    double d = l.ToNumber(index);
                    if (t.IsEnum)
                    {
                        value = Enum.ToObject(t, (long)d);
                        return true;
                    }
                    if (t == typeof(string))
                    {
                        value = l.IsInteger(index) ? l.ToInteger(index).ToString(System.Globalization.CultureInfo.InvariantCulture) : d.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
                        return true;
                    }
                    if (t.IsPrimitive && t != typeof(bool) && t != typeof(char) || t == typeof(decimal))
                    {
                        value = ToLua.ChangeType(d, t);
                        return true;
                    }
                    return false;
                case LuaType.String:
                    if (t == typeof(string))
                    {
                        value = l.ToString(index, false);
                        return true;
                    }
                    if (t == typeof(byte[]))
                    {
                        value = l.ToBuffer(index, false);
                        return true;
                    }
                    return false;
                case LuaType.Table:
                    if (t == typeof(LuaTable))
                    {
                        value = ToObject(l, index);
                        return true;
                    }
                    if (t == typeof(UnityEngine.Vector3))
                    {
                        value = ToVector3(l, index);
                        return true;
                    }
                    if (t.IsArray)
                    {
                        return TryGetArray(l, index, t.GetElementType(), out value);
                    }
                    return false;
                case LuaType.Function:
                    if (t == typeof(LuaFunction))
                    {
                        value = ToObject(l, index);
                        return true;
                    }
                    if (typeof(Delegate).IsAssignableFrom(t) && t != typeof(Delegate) && t != typeof(MulticastDelegate))
                    {
                        value = DelegateFactory.Create(t, (LuaFunction)ToObject(l, index), null);
                        return true;
                    }
                    return false;
                case LuaType.UserData:
                    if (TryGetObject(l, index, out o) && (o == null || t.IsInstanceOfType(o)))
                    {
                        value = o;
                        return true;
                    }
                    return false;
                default:
                    return false;
            }
        }

        // A Lua sequence {a, b, ...} as a C# array, each item translated to the element type.
        private bool TryGetArray(Lua l, int index, Type element, out object value)
        {
            index = l.AbsIndex(index);
            int n = l.RawLen(index);
            Array array = Array.CreateInstance(element, n);
            value = null;
            for (int i = 0; i < n; i++)
            {
                l.RawGetInteger(index, i + 1);
                object item;
                bool ok = TryGet(l, -1, element, out item);
                l.Pop(1);
                if (!ok)
                {
                    return false;
                }
                array.SetValue(item, i);
            }
            value = array;
            return true;
        }

        internal object Check(Lua l, int index, Type t)
        {
            object value;
            if (!TryGet(l, index, t, out value))
            {
                throw new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", index, t.Name, Describe(l, index)));
            }
            return value;
        }

        internal string Describe(Lua l, int index)
        {
            object o;
            return TryGetObject(l, index, out o) && o != null ? o.GetType().Name : l.TypeName(l.Type(index));
        }

        internal UnityEngine.Vector3 ToVector3(Lua l, int index)
        {
            object o;
            if (TryGetObject(l, index, out o) && o is UnityEngine.Vector3 boxed)
            {
                return boxed;
            }
            if (l.Type(index) != LuaType.Table)
            {
                return UnityEngine.Vector3.zero;
            }
            index = l.AbsIndex(index);
            float[] xyz = new float[3];
            string[] names = { "x", "y", "z" };
            for (int i = 0; i < 3; i++)
            {
                if (RawGetField(l, index, names[i]) != LuaType.Number)
                {
                    l.Pop(1);
                    l.RawGetInteger(index, i + 1);
                }
                xyz[i] = (float)l.ToNumber(-1);
                l.Pop(1);
            }
            return new UnityEngine.Vector3(xyz[0], xyz[1], xyz[2]);
        }

        // System.Object's fallback for obj[key]: a dictionary's value, a list's item (0-based), Count.
        private static int IndexAny(IntPtr L)
        {
            LuaState state = Get(L);
            Lua l = Lua.FromIntPtr(L);
            object o;
            state.TryGetObject(l, 1, out o);
            System.Collections.IDictionary dictionary = o as System.Collections.IDictionary;
            System.Collections.IList list = o as System.Collections.IList;
            object key;
            if (dictionary != null)
            {
                Type[] args = o.GetType().IsGenericType ? o.GetType().GetGenericArguments() : new[] { typeof(object) };
                if (state.TryGet(l, 2, args[0], out key) && key != null && dictionary.Contains(key))
                {
                    state.Push(l, dictionary[key]);
                    return 1;
                }
            }
            else if (list != null && l.Type(2) == LuaType.Number)
            {
                long i = (long)l.ToNumber(2);
                state.Push(l, i >= 0 && i < list.Count ? list[(int)i] : null);
                return 1;
            }
            if (o is System.Collections.ICollection collection && l.Type(2) == LuaType.String && l.ToString(2, false) == "Count")
            {
                l.PushInteger(collection.Count);
                return 1;
            }
            l.PushNil();
            return 1;
        }

        private static int EventAdd(IntPtr L)
        {
            return EventOperation(L, EventOp.Add);
        }

        private static int EventSub(IntPtr L)
        {
            return EventOperation(L, EventOp.Sub);
        }

        private static int EventOperation(IntPtr L, EventOp op)
        {
            LuaState state = Get(L);
            Lua l = Lua.FromIntPtr(L);
            EventObject ev = (EventObject)state.Check(l, 1, typeof(EventObject));
            Delegate func = (Delegate)state.Check(l, 2, ev.type);
            state.PushObject(l, new EventObject(ev.type) { op = op, func = func });
            return 1;
        }
    }
}
