/*
 * Lets Lua scripts trigger FModBridge's static calls. Register fills the class table with eight
 * zero-argument functions, a no-argument New and __tostring. Each function callback checks that it
 * got no arguments, calls the static FModBridge method of the same name, and pushes nothing back.
 * A C# exception becomes a Lua error. Because the methods are static, they are called on the class
 * table without creating an instance.
 */
using System;
using LuaInterface;

public class Assets_Scripts_FrameWork_Managers_FModBridgeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Assets.Scripts.FrameWork.Managers.FModBridge), typeof(object), null);
		// Lua names match the C# spellings exactly, such as PlayFood2Trach and CreateOprationCode,
		// so scripts must use these strings.
		L.RegFunction("PlayFood2Trach", new LuaCSFunction(PlayFood2Trach));
		L.RegFunction("ClientCashDrop", new LuaCSFunction(ClientCashDrop));
		L.RegFunction("ClientNeedOpen", new LuaCSFunction(ClientNeedOpen));
		L.RegFunction("GiveWrongFood", new LuaCSFunction(GiveWrongFood));
		L.RegFunction("GetFood", new LuaCSFunction(GetFood));
		L.RegFunction("ClickWrong", new LuaCSFunction(ClickWrong));
		L.RegFunction("LoadingChange", new LuaCSFunction(LoadingChange));
		L.RegFunction("CreateOprationCode", new LuaCSFunction(CreateOprationCode));
		L.RegFunction("New", new LuaCSFunction(_CreateAssets_Scripts_FrameWork_Managers_FModBridge));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssets_Scripts_FrameWork_Managers_FModBridge(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// New builds an instance only when called with no arguments; none of the registered
			// functions needs one.
			if (count == 0)
			{
				Assets.Scripts.FrameWork.Managers.FModBridge obj = new Assets.Scripts.FrameWork.Managers.FModBridge();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Assets.Scripts.FrameWork.Managers.FModBridge.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayFood2Trach(IntPtr L)
	{
		try
		{
			// Requires an empty stack, so call it with dot syntax. Colon syntax passes the class
			// table as argument 1, which makes the count 1 and raises an error.
			ToLua.CheckArgsCount(L, 0);
			Assets.Scripts.FrameWork.Managers.FModBridge.PlayFood2Trach();
			// Returning 0 tells Lua the call has no results, so a script that reads its value gets
			// nil.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClientCashDrop(IntPtr L)
	{
		try
		{
			// The same zero-argument rule as PlayFood2Trach applies to this callback and each one
			// after it.
			ToLua.CheckArgsCount(L, 0);
			Assets.Scripts.FrameWork.Managers.FModBridge.ClientCashDrop();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClientNeedOpen(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			Assets.Scripts.FrameWork.Managers.FModBridge.ClientNeedOpen();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GiveWrongFood(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			Assets.Scripts.FrameWork.Managers.FModBridge.GiveWrongFood();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFood(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			Assets.Scripts.FrameWork.Managers.FModBridge.GetFood();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClickWrong(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			Assets.Scripts.FrameWork.Managers.FModBridge.ClickWrong();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadingChange(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			Assets.Scripts.FrameWork.Managers.FModBridge.LoadingChange();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateOprationCode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// As with the others, a failure inside CreateOprationCode reaches Lua as an error
			// through the catch below, not as a return value.
			Assets.Scripts.FrameWork.Managers.FModBridge.CreateOprationCode();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
