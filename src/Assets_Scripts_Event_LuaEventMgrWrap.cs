/*
 * Binds LuaEventMgr to Lua so scripts can register, remove and fire typed event listeners.
 * Register builds the class table, including three factories that turn a Lua function, optionally
 * with a table, into a C# LuaDelegate of int, bool or string. A script first makes such a
 * delegate, then passes it with an event type, a table and a number to an AddEventListener* call.
 * RemoveEventListener* takes only an event type and a number, and Dispatch* forwards an event type
 * and a payload. Every callback turns C# exceptions into Lua errors and returns the count of
 * values it pushed.
 */
using System;
using LuaInterface;

public class Assets_Scripts_Event_LuaEventMgrWrap
{
	public static void Register(LuaState L)
	{
		// All registrations between BeginClass and EndClass go into the LuaEventMgr class table.
		// The Lua names are the strings given here, so DispathEventTransform is reached under that
		// exact spelling.
		L.BeginClass(typeof(Assets.Scripts.Event.LuaEventMgr), typeof(object), null);
		L.RegFunction("AddEventListenerInt", new LuaCSFunction(AddEventListenerInt));
		L.RegFunction("AddEventListenerBool", new LuaCSFunction(AddEventListenerBool));
		L.RegFunction("AddEventListenerString", new LuaCSFunction(AddEventListenerString));
		L.RegFunction("RemoveEventListenerInt", new LuaCSFunction(RemoveEventListenerInt));
		L.RegFunction("RemoveEventListenerBool", new LuaCSFunction(RemoveEventListenerBool));
		L.RegFunction("RemoveEventListenerString", new LuaCSFunction(RemoveEventListenerString));
		L.RegFunction("DispatchEventInt", new LuaCSFunction(DispatchEventInt));
		L.RegFunction("DispatchEventBool", new LuaCSFunction(DispatchEventBool));
		L.RegFunction("DispatchEventString", new LuaCSFunction(DispatchEventString));
		L.RegFunction("DispatchEventVector3", new LuaCSFunction(DispatchEventVector3));
		L.RegFunction("DispathEventTransform", new LuaCSFunction(DispathEventTransform));
		L.RegFunction("New", new LuaCSFunction(_CreateAssets_Scripts_Event_LuaEventMgr));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Only a getter is registered for Instance; the setter slot is null.
		L.RegVar("Instance", new LuaCSFunction(get_Instance), null);
		// The three LuaDelegate_* entries are factories rather than LuaEventMgr methods; they
		// return the delegates that the Add* calls take.
		L.RegFunction("LuaDelegate_int", new LuaCSFunction(Assets_Scripts_Event_LuaEventMgr_LuaDelegate_int));
		L.RegFunction("LuaDelegate_bool", new LuaCSFunction(Assets_Scripts_Event_LuaEventMgr_LuaDelegate_bool));
		L.RegFunction("LuaDelegate_string", new LuaCSFunction(Assets_Scripts_Event_LuaEventMgr_LuaDelegate_string));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssets_Scripts_Event_LuaEventMgr(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the zero-argument form builds a new LuaEventMgr; any argument raises the ctor
			// error instead of being ignored.
			if (count == 0)
			{
				Assets.Scripts.Event.LuaEventMgr obj = new Assets.Scripts.Event.LuaEventMgr();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Assets.Scripts.Event.LuaEventMgr.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddEventListenerInt(IntPtr L)
	{
		try
		{
			// Five slots are required: the instance, the event type, a LuaDelegate<int>, a Lua
			// table and a number, in that order. A count of four or six raises before anything is
			// read.
			ToLua.CheckArgsCount(L, 5);
			Assets.Scripts.Event.LuaEventMgr obj = (Assets.Scripts.Event.LuaEventMgr)ToLua.CheckObject<Assets.Scripts.Event.LuaEventMgr>(L, 1);
			Assets.Scripts.Event.EnumEventType arg0 = (Assets.Scripts.Event.EnumEventType)ToLua.CheckObject(L, 2, typeof(Assets.Scripts.Event.EnumEventType));
			// The delegate argument is checked as LuaDelegate<int>, the type LuaDelegate_int
			// produces.
			Assets.Scripts.Event.LuaEventMgr.LuaDelegate<System.Int32> arg1 = (Assets.Scripts.Event.LuaEventMgr.LuaDelegate<int>)ToLua.CheckDelegate<Assets.Scripts.Event.LuaEventMgr.LuaDelegate<int>>(L, 3);
			LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
			// luaL_checknumber yields a double and the cast keeps only the integer part, so 3.7 is
			// passed as 3 and -2.5 as -2.
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			obj.AddEventListenerInt(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddEventListenerBool(IntPtr L)
	{
		try
		{
			// Same five-slot layout as AddEventListenerInt, with the delegate checked as
			// LuaDelegate<bool>.
			ToLua.CheckArgsCount(L, 5);
			Assets.Scripts.Event.LuaEventMgr obj = (Assets.Scripts.Event.LuaEventMgr)ToLua.CheckObject<Assets.Scripts.Event.LuaEventMgr>(L, 1);
			Assets.Scripts.Event.EnumEventType arg0 = (Assets.Scripts.Event.EnumEventType)ToLua.CheckObject(L, 2, typeof(Assets.Scripts.Event.EnumEventType));
			Assets.Scripts.Event.LuaEventMgr.LuaDelegate<System.Boolean> arg1 = (Assets.Scripts.Event.LuaEventMgr.LuaDelegate<bool>)ToLua.CheckDelegate<Assets.Scripts.Event.LuaEventMgr.LuaDelegate<bool>>(L, 3);
			LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			obj.AddEventListenerBool(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddEventListenerString(IntPtr L)
	{
		try
		{
			// Same five-slot layout again, with the delegate checked as LuaDelegate<string>.
			ToLua.CheckArgsCount(L, 5);
			Assets.Scripts.Event.LuaEventMgr obj = (Assets.Scripts.Event.LuaEventMgr)ToLua.CheckObject<Assets.Scripts.Event.LuaEventMgr>(L, 1);
			Assets.Scripts.Event.EnumEventType arg0 = (Assets.Scripts.Event.EnumEventType)ToLua.CheckObject(L, 2, typeof(Assets.Scripts.Event.EnumEventType));
			Assets.Scripts.Event.LuaEventMgr.LuaDelegate<System.String> arg1 = (Assets.Scripts.Event.LuaEventMgr.LuaDelegate<string>)ToLua.CheckDelegate<Assets.Scripts.Event.LuaEventMgr.LuaDelegate<string>>(L, 3);
			LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			obj.AddEventListenerString(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveEventListenerInt(IntPtr L)
	{
		try
		{
			// Removal takes three slots: the instance, the event type and a number. No delegate or
			// table is passed, so only those two values reach RemoveEventListenerInt.
			ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.Event.LuaEventMgr obj = (Assets.Scripts.Event.LuaEventMgr)ToLua.CheckObject<Assets.Scripts.Event.LuaEventMgr>(L, 1);
			Assets.Scripts.Event.EnumEventType arg0 = (Assets.Scripts.Event.EnumEventType)ToLua.CheckObject(L, 2, typeof(Assets.Scripts.Event.EnumEventType));
			// Same truncating conversion as in AddEventListenerInt, so 5.9 arrives as 5.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.RemoveEventListenerInt(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveEventListenerBool(IntPtr L)
	{
		try
		{
			// Argument 3 is read as a number here too, not as a boolean.
			ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.Event.LuaEventMgr obj = (Assets.Scripts.Event.LuaEventMgr)ToLua.CheckObject<Assets.Scripts.Event.LuaEventMgr>(L, 1);
			Assets.Scripts.Event.EnumEventType arg0 = (Assets.Scripts.Event.EnumEventType)ToLua.CheckObject(L, 2, typeof(Assets.Scripts.Event.EnumEventType));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.RemoveEventListenerBool(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveEventListenerString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.Event.LuaEventMgr obj = (Assets.Scripts.Event.LuaEventMgr)ToLua.CheckObject<Assets.Scripts.Event.LuaEventMgr>(L, 1);
			Assets.Scripts.Event.EnumEventType arg0 = (Assets.Scripts.Event.EnumEventType)ToLua.CheckObject(L, 2, typeof(Assets.Scripts.Event.EnumEventType));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.RemoveEventListenerString(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DispatchEventInt(IntPtr L)
	{
		try
		{
			// Dispatch takes the instance, the event type and the payload. For this overload the
			// payload is a number truncated to int, so 10.9 is dispatched as 10.
			ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.Event.LuaEventMgr obj = (Assets.Scripts.Event.LuaEventMgr)ToLua.CheckObject<Assets.Scripts.Event.LuaEventMgr>(L, 1);
			Assets.Scripts.Event.EnumEventType arg0 = (Assets.Scripts.Event.EnumEventType)ToLua.CheckObject(L, 2, typeof(Assets.Scripts.Event.EnumEventType));
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.DispatchEventInt(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DispatchEventBool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.Event.LuaEventMgr obj = (Assets.Scripts.Event.LuaEventMgr)ToLua.CheckObject<Assets.Scripts.Event.LuaEventMgr>(L, 1);
			Assets.Scripts.Event.EnumEventType arg0 = (Assets.Scripts.Event.EnumEventType)ToLua.CheckObject(L, 2, typeof(Assets.Scripts.Event.EnumEventType));
			// The payload must be a Lua boolean, read with luaL_checkboolean rather than as a
			// number.
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.DispatchEventBool(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DispatchEventString(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.Event.LuaEventMgr obj = (Assets.Scripts.Event.LuaEventMgr)ToLua.CheckObject<Assets.Scripts.Event.LuaEventMgr>(L, 1);
			Assets.Scripts.Event.EnumEventType arg0 = (Assets.Scripts.Event.EnumEventType)ToLua.CheckObject(L, 2, typeof(Assets.Scripts.Event.EnumEventType));
			string arg1 = ToLua.CheckString(L, 3);
			obj.DispatchEventString(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DispatchEventVector3(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.Event.LuaEventMgr obj = (Assets.Scripts.Event.LuaEventMgr)ToLua.CheckObject<Assets.Scripts.Event.LuaEventMgr>(L, 1);
			Assets.Scripts.Event.EnumEventType arg0 = (Assets.Scripts.Event.EnumEventType)ToLua.CheckObject(L, 2, typeof(Assets.Scripts.Event.EnumEventType));
			// Unlike the other payloads, the Vector3 is read with ToVector3 rather than a Check
			// call.
			UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 3);
			obj.DispatchEventVector3(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DispathEventTransform(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.Event.LuaEventMgr obj = (Assets.Scripts.Event.LuaEventMgr)ToLua.CheckObject<Assets.Scripts.Event.LuaEventMgr>(L, 1);
			Assets.Scripts.Event.EnumEventType arg0 = (Assets.Scripts.Event.EnumEventType)ToLua.CheckObject(L, 2, typeof(Assets.Scripts.Event.EnumEventType));
			// The payload must be a Transform userdata; CheckObject<Transform> raises for any
			// other object.
			UnityEngine.Transform arg1 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 3);
			obj.DispathEventTransform(arg0, arg1);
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
			// LuaEventMgr.Instance is read on each access, so Lua gets its value at that moment.
			ToLua.PushObject(L, Assets.Scripts.Event.LuaEventMgr.Instance);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Assets_Scripts_Event_LuaEventMgr_LuaDelegate_int(IntPtr L)
	{
		try
		{
			// The count is taken first so the branch below can tell the function-only form from
			// the function-plus-table form. With zero arguments, CheckLuaFunction raises before
			// the branch is reached.
			int count = LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				// With only a function, Create builds a LuaDelegate<int> around that function
				// alone.
				System.Delegate obj = DelegateTraits<Assets.Scripts.Event.LuaEventMgr.LuaDelegate<int>>.Create(func);
				ToLua.Push(L, obj);
			}
			else
			{
				// Any count other than one takes this branch, so slot 2 must be a table; slots
				// past 2 are not checked.
				LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = DelegateTraits<Assets.Scripts.Event.LuaEventMgr.LuaDelegate<int>>.Create(func, arg0);
				ToLua.Push(L, obj);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Assets_Scripts_Event_LuaEventMgr_LuaDelegate_bool(IntPtr L)
	{
		try
		{
			// Same two forms as LuaDelegate_int, producing a LuaDelegate<bool>.
			int count = LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate obj = DelegateTraits<Assets.Scripts.Event.LuaEventMgr.LuaDelegate<bool>>.Create(func);
				ToLua.Push(L, obj);
			}
			else
			{
				LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = DelegateTraits<Assets.Scripts.Event.LuaEventMgr.LuaDelegate<bool>>.Create(func, arg0);
				ToLua.Push(L, obj);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Assets_Scripts_Event_LuaEventMgr_LuaDelegate_string(IntPtr L)
	{
		try
		{
			// Same two forms as LuaDelegate_int, producing a LuaDelegate<string>.
			int count = LuaDLL.lua_gettop(L);
			LuaInterface.LuaFunction func = ToLua.CheckLuaFunction(L, 1);

			if (count == 1)
			{
				System.Delegate obj = DelegateTraits<Assets.Scripts.Event.LuaEventMgr.LuaDelegate<string>>.Create(func);
				ToLua.Push(L, obj);
			}
			else
			{
				LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
				System.Delegate obj = DelegateTraits<Assets.Scripts.Event.LuaEventMgr.LuaDelegate<string>>.Create(func, arg0);
				ToLua.Push(L, obj);
			}

			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
