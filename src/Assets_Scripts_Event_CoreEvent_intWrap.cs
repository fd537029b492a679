/*
 * Exposes CoreEvent<int> to Lua as the class CoreEvent_int; Register must run on a LuaState before
 * Lua code can call CoreEvent_int.New, read EventType and Data, or assign SetData. Each callback
 * reads its arguments from the Lua stack, with the event object at index 1 for property access,
 * and returns the count of values it pushed back. Exceptions thrown in C# are caught and handed to
 * toluaL_exception, which reports them to Lua as errors.
 */
using System;
using LuaInterface;

public class Assets_Scripts_Event_CoreEvent_intWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Assets.Scripts.Event.CoreEvent<int>), typeof(System.Object), "CoreEvent_int");
		L.RegFunction("New", _CreateAssets_Scripts_Event_CoreEvent_int);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// A getter with a null setter makes EventType read-only from Lua, while SetData below is
		// registered the other way round and so is write-only.
		L.RegVar("EventType", get_EventType, null);
		L.RegVar("Data", get_Data, null);
		L.RegVar("SetData", null, set_SetData);
		L.EndClass();
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssets_Scripts_Event_CoreEvent_int(IntPtr L)
	{
	    try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the two-argument form is accepted; any other count skips this block and ends in
			// the luaL_throw below.
			if (count == 2)
			{
				Assets.Scripts.Event.EnumEventType arg0 = (Assets.Scripts.Event.EnumEventType)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.Event.EnumEventType));
				// luaL_checknumber yields a double, so the cast truncates toward zero, e.g. 3.7
				// passed from Lua becomes 3.
				int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
				Assets.Scripts.Event.CoreEvent<int> obj = new Assets.Scripts.Event.CoreEvent<int>(arg0,arg1);
				ToLua.PushObject(L, obj);
				return 1;
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
		return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Assets.Scripts.Event.CoreEvent<int>.New");
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EventType(IntPtr L)
    {
		object o = null;
	    try
		{
			// o is assigned before the cast so that, if the cast or property read fails, the catch
			// still has the object that was at index 1.
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Event.EnumEventType ret = ((Assets.Scripts.Event.CoreEvent<int>)o).EventType;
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
			int ret = ((Assets.Scripts.Event.CoreEvent<int>)o).Data;
			LuaDLL.lua_pushinteger(L, ret);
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
			o = ToLua.ToObject(L, 1);
			Assets.Scripts.Event.CoreEvent<int> obj = (Assets.Scripts.Event.CoreEvent<int>)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetData = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SetData on a nil value");
		}
    }
}
