/*
 * Exposes CoreEvent<string> to Lua as CoreEvent_string, with the same shape as the int binding: a
 * two-argument New taking an EnumEventType and a string, read-only EventType and Data, and
 * write-only SetData. Register has to be called on the LuaState before Lua scripts can use the
 * class. Each callback returns how many results it left on the Lua stack.
 */
using System;
using LuaInterface;

public class Assets_Scripts_Event_CoreEvent_stringWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Assets.Scripts.Event.CoreEvent<string>), typeof(System.Object), "CoreEvent_string");
		L.RegFunction("New", _CreateAssets_Scripts_Event_CoreEvent_string);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("EventType", get_EventType, null);
		L.RegVar("Data", get_Data, null);
		L.RegVar("SetData", null, set_SetData);
		L.EndClass();
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssets_Scripts_Event_CoreEvent_string(IntPtr L)
	{
	    try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				Assets.Scripts.Event.EnumEventType arg0 = (Assets.Scripts.Event.EnumEventType)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Event.EnumEventType));
				string arg1 = ToLua.CheckString(L, 2);
				Assets.Scripts.Event.CoreEvent<string> obj = new Assets.Scripts.Event.CoreEvent<string>(arg0,arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		// Reached only when the argument count is not two, and the same message is used whatever
		// count was given.
		return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Assets.Scripts.Event.CoreEvent<string>.New");
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EventType(IntPtr L)
    {
		object o = null;
	    try
		{
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Event.EnumEventType ret = ((Assets.Scripts.Event.CoreEvent<string>)o).EventType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index EventType on a nil value");
		}
    }
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Data(IntPtr L)
    {
		object o = null;
	    try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((Assets.Scripts.Event.CoreEvent<string>)o).Data;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Data on a nil value");
		}
    }
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SetData(IntPtr L)
    {
		object o = null;
	    try
		{
			// Index 1 holds the object the property is set on; a failed cast or a null object
			// lands in the catch, which receives o together with the nil-index message.
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Event.CoreEvent<string> obj = (Assets.Scripts.Event.CoreEvent<string>)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetData = arg0;
			// The setter pushes nothing, so it reports zero results back to Lua.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SetData on a nil value");
		}
    }
}
