/*
 * Exposes EventMgr to Lua through the tolua# binding. Register opens a class table typed as
 * EventMgr with object as its base, fills it with C# callbacks, and closes it. Each callback reads
 * its arguments off the Lua stack, calls the matching EventMgr member, pushes any result, and
 * returns how many values it pushed. A C# exception is turned into a Lua error by toluaL_exception
 * rather than escaping into native code.
 */
using System;
using LuaInterface;

public class Assets_Scripts_Event_EventMgrWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass must come before the RegFunction and RegVar calls and EndClass after them, so
		// that every name lands in this class table.
		L.BeginClass(typeof(Assets.Scripts.Event.EventMgr), typeof(object), null);
		L.RegFunction("ContainsEventListener", new LuaCSFunction(ContainsEventListener));
		L.RegFunction("CleanEventListener", new LuaCSFunction(CleanEventListener));
		L.RegFunction("New", new LuaCSFunction(_CreateAssets_Scripts_Event_EventMgr));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// The null setter makes Instance read-only from Lua; reading it runs get_Instance.
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssets_Scripts_Event_EventMgr(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New accepts no arguments: New() builds an instance, while New(x) raises the ctor
			// error.
			if (count == 0)
			{
				Assets.Scripts.Event.EventMgr obj = new Assets.Scripts.Event.EventMgr();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Assets.Scripts.Event.EventMgr.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ContainsEventListener(IntPtr L)
	{
		try
		{
			// Exactly two stack slots are required: the EventMgr at index 1, which a colon call
			// obj:ContainsEventListener(t) supplies, and the event type at index 2.
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Event.EventMgr obj = (Assets.Scripts.Event.EventMgr)ToLua.CheckObject<Assets.Scripts.Event.EventMgr>(L, 1);
			// The event type is an EnumEventType: its number (enums cross to and from Lua as
			// numbers), or a boxed EnumEventType userdata.
			Assets.Scripts.Event.EnumEventType arg0 = (Assets.Scripts.Event.EnumEventType)ToLua.CheckObject(L, 2, typeof(Assets.Scripts.Event.EnumEventType));
			bool o = obj.ContainsEventListener(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CleanEventListener(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.Event.EventMgr obj = (Assets.Scripts.Event.EventMgr)ToLua.CheckObject<Assets.Scripts.Event.EventMgr>(L, 1);
			Assets.Scripts.Event.EnumEventType arg0 = (Assets.Scripts.Event.EnumEventType)ToLua.CheckObject(L, 2, typeof(Assets.Scripts.Event.EnumEventType));
			obj.CleanEventListener(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Instance(IntPtr L)
	{
		try
		{
			ToLua.PushObject(L, Assets.Scripts.Event.EventMgr.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
