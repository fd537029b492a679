// Stand-in for ToLua's LuaInterface translator API used by the game's *Wrap.cs files: ToLua
// (Lua stack <-> C# values), TypeChecker (overload choice), DelegateTraits (a C# delegate that calls
// a Lua function), EventObject/EventOp (C# events from Lua), LuaCSFunction and the two attributes.
// The work is done by the LuaState the callback's Lua belongs to (see LuaState.cs).
using System;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using KeraLua;

namespace LuaInterface
{
    // A C# function that Lua calls: reads its arguments from the stack, pushes its results, returns
    // how many it pushed.
    public delegate int LuaCSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    // Marks a byte[] that Lua sees as a byte string (every byte[] is pushed that way here).
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property | AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public sealed class LuaByteBufferAttribute : Attribute
    {
    }

    public enum EventOp
    {
        None,
        Add,
        Sub
    }

    // What reading a C# event gives Lua; ev + f / ev - f carry the operation and the handler.
    public class EventObject
    {
        public EventOp op = EventOp.None;
        public Delegate func;
        public Type type;

        public EventObject(Type t)
        {
            type = t;
        }

        public override string ToString()
        {
            return "event " + type.Name;
        }
    }

    public static class ToLua
    {
        private static LuaState State(IntPtr L, out Lua l)
        {
            l = Lua.FromIntPtr(L);
            return LuaState.Get(L);
        }

        public static int op_ToString(IntPtr L)
        {
            Lua l;
            object o = State(L, out l).ToObject(l, 1);
            l.PushString(o == null ? "nil" : o.ToString());
            return 1;
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = Lua.FromIntPtr(L).GetTop();
            if (n != count)
            {
                throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
            }
        }

        public static object ToObject(IntPtr L, int stackPos)
        {
            Lua l;
            return State(L, out l).ToObject(l, stackPos);
        }

        public static object CheckObject(IntPtr L, int stackPos, Type type)
        {
            Lua l;
            return State(L, out l).Check(l, stackPos, type);
        }

        public static object CheckObject<T>(IntPtr L, int stackPos)
        {
            return CheckObject(L, stackPos, typeof(T));
        }

        public static T[] CheckObjectArray<T>(IntPtr L, int stackPos)
        {
            return (T[])CheckObject(L, stackPos, typeof(T[]));
        }

        public static T[] ToObjectArray<T>(IntPtr L, int stackPos)
        {
            Lua l;
            object value;
            return State(L, out l).TryGet(l, stackPos, typeof(T[]), out value) ? (T[])value : null;
        }

        public static string[] ToStringArray(IntPtr L, int stackPos)
        {
            return ToObjectArray<string>(L, stackPos);
        }

        // A string (a number is taken as its text); nil gives null.
        public static string CheckString(IntPtr L, int stackPos)
        {
            return (string)CheckObject(L, stackPos, typeof(string));
        }

        public static string ToString(IntPtr L, int stackPos)
        {
            Lua l;
            object value;
            return State(L, out l).TryGet(l, stackPos, typeof(string), out value) ? (string)value : null;
        }

        // A Lua string's bytes (or a C# byte[] userdata); nil gives null.
        public static byte[] CheckByteBuffer(IntPtr L, int stackPos)
        {
            return (byte[])CheckObject(L, stackPos, typeof(byte[]));
        }

        public static LuaTable CheckLuaTable(IntPtr L, int stackPos)
        {
            return (LuaTable)CheckObject(L, stackPos, typeof(LuaTable));
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos)
        {
            return (LuaFunction)CheckObject(L, stackPos, typeof(LuaFunction));
        }

        // A T: a C# delegate of that type, or a Lua function made into one; nil gives null.
        public static Delegate CheckDelegate<T>(IntPtr L, int stackPos)
        {
            return (Delegate)CheckObject(L, stackPos, typeof(T));
        }

        // A table {x=, y=, z=} (or {x, y, z}); anything else is Vector3.zero.
        public static UnityEngine.Vector3 ToVector3(IntPtr L, int stackPos)
        {
            Lua l;
            return State(L, out l).ToVector3(l, stackPos);
        }

        // Any C# value: nil, boolean, number (enums too), string, byte[] as a byte string, Vector3
        // as a table, LuaTable/LuaFunction as themselves, any other object as a userdata.
        public static void Push(IntPtr L, object o)
        {
            Lua l;
            State(L, out l).Push(l, o);
        }

        public static void PushObject(IntPtr L, object o)
        {
            Lua l;
            State(L, out l).PushObject(l, o);
        }

        public static void PushSealed<T>(IntPtr L, T o)
        {
            Push(L, o);
        }

        internal static object ChangeType(object value, Type t)
        {
            if (t.IsInstanceOfType(value))
            {
                return value;
            }
            if (value is double d && t != typeof(float) && t != typeof(double) && t != typeof(decimal))
            {
                value = Math.Truncate(d);
            }
            return t.IsEnum ? Enum.ToObject(t, Convert.ToInt64(value, CultureInfo.InvariantCulture)) : Convert.ChangeType(value, t, CultureInfo.InvariantCulture);
        }
    }

    public static class TypeChecker
    {
        public static bool CheckTypes<T1>(IntPtr L, int pos)
        {
            return Is(L, pos, typeof(T1));
        }

        public static bool CheckTypes<T1, T2>(IntPtr L, int pos)
        {
            return Is(L, pos, typeof(T1)) && Is(L, pos + 1, typeof(T2));
        }

        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int pos)
        {
            return Is(L, pos, typeof(T1)) && Is(L, pos + 1, typeof(T2)) && Is(L, pos + 2, typeof(T3));
        }

        private static bool Is(IntPtr L, int pos, Type t)
        {
            Lua l = Lua.FromIntPtr(L);
            object value;
            return LuaState.Get(L).TryGet(l, pos, t, out value);
        }
    }

    public static class DelegateTraits<T>
    {
        public static Delegate Create(LuaFunction func)
        {
            return DelegateFactory.Create(typeof(T), func, null);
        }

        // The function is called with self first, as for a method: self:func(...).
        public static Delegate Create(LuaFunction func, LuaTable self)
        {
            return DelegateFactory.Create(typeof(T), func, self);
        }
    }

    // Builds a delegate of a given type whose body calls the Lua function with its arguments.
    // Delegates returning void only, which are the ones the wraps take (Action, LuaDelegate<T>).
    internal static class DelegateFactory
    {
        private sealed class Target
        {
            private readonly LuaFunction m_Func;
            private readonly LuaTable m_Self;

            internal Target(LuaFunction func, LuaTable self)
            {
                m_Func = func;
                m_Self = self;
            }

            public void Invoke(object[] args)
            {
                m_Func.Call(m_Self == null ? args : new object[] { m_Self }.Concat(args).ToArray());
            }
        }

        internal static Delegate Create(Type delegateType, LuaFunction func, LuaTable self)
        {
            if (func == null)
            {
                return null;
            }
            MethodInfo invoke = delegateType.GetMethod("Invoke");
            if (invoke == null || invoke.ReturnType != typeof(void))
            {
                throw new LuaException("a Lua function can't stand for " + delegateType.Name);
            }
            ParameterExpression[] parameters = invoke.GetParameters().Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Expression args = Expression.NewArrayInit(typeof(object), parameters.Select(p => (Expression)Expression.Convert(p, typeof(object))));
            Expression body = Expression.Call(Expression.Constant(new Target(func, self)), typeof(Target).GetMethod("Invoke"), args);
            return Expression.Lambda(delegateType, body, parameters).Compile();
        }
    }
}
