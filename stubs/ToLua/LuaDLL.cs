// Stand-in for ToLua's LuaInterface.LuaDLL: the Lua C API calls the game's *Wrap.cs files make,
// forwarded to KeraLua. The checks throw a LuaException (the wrap's catch turns it into a Lua
// error); luaL_throw and toluaL_exception return what raises the error once the callback returns.
using System;
using System.Reflection;
using KeraLua;

namespace LuaInterface
{
    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L)
        {
            return Lua.FromIntPtr(L).GetTop();
        }

        public static double luaL_checknumber(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (!l.IsNumber(stackPos))
            {
                throw ArgumentError(l, stackPos, "number");
            }
            return l.ToNumber(stackPos);
        }

        public static bool luaL_checkboolean(IntPtr L, int stackPos)
        {
            Lua l = Lua.FromIntPtr(L);
            if (!l.IsBoolean(stackPos))
            {
                throw ArgumentError(l, stackPos, "boolean");
            }
            return l.ToBoolean(stackPos);
        }

        public static double lua_tonumber(IntPtr L, int stackPos)
        {
            return Lua.FromIntPtr(L).ToNumber(stackPos);
        }

        public static int lua_isuserdata(IntPtr L, int stackPos)
        {
            return Lua.FromIntPtr(L).IsUserData(stackPos) ? 1 : 0;
        }

        public static void lua_pushstring(IntPtr L, string str)
        {
            Lua l = Lua.FromIntPtr(L);
            if (str == null)
            {
                l.PushNil();
            }
            else
            {
                l.PushString(str);
            }
        }

        public static void lua_pushinteger(IntPtr L, long n)
        {
            Lua.FromIntPtr(L).PushInteger(n);
        }

        public static void lua_pushnumber(IntPtr L, double n)
        {
            Lua.FromIntPtr(L).PushNumber(n);
        }

        public static void lua_pushboolean(IntPtr L, bool value)
        {
            Lua.FromIntPtr(L).PushBoolean(value);
        }

        // Raises a Lua error with the message (return this from the callback).
        public static int luaL_throw(IntPtr L, string message)
        {
            return LuaState.Get(L).Raise(Lua.FromIntPtr(L), message);
        }

        // Raises a Lua error for a C# exception; with no object and a message, that message (the
        // getters' "attempt to index X on a nil value").
        public static int toluaL_exception(IntPtr L, Exception e, object o = null, string msg = null)
        {
            while (e is TargetInvocationException && e.InnerException != null)
            {
                e = e.InnerException;
            }
            return luaL_throw(L, o == null && msg != null ? msg : e.Message);
        }

        private static LuaException ArgumentError(Lua l, int stackPos, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", stackPos, expected, l.TypeName(l.Type(stackPos))));
        }
    }
}
