/*
 * Exposes Class_tools to Lua scripts through the ToLua binding layer. Register builds the Lua-side
 * class, its methods and one getter/setter pair per property. Each static callback below gets the
 * raw Lua state pointer, reads its arguments from the Lua stack, calls into Class_tools and pushes
 * any result back. On success it returns how many values it pushed: 1 for the constructor,
 * GetDicBytes and the getters, and 0 for Load, Read, Write and the setters. Instance members find
 * the Class_tools object in stack slot 1 and the value or argument in slot 2, while Load and the
 * Data accessors use static members of Class_tools. Each callback wraps its body in try/catch, so
 * a C# exception reaches the script as a Lua error and does not unwind into the native Lua frames.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static callbacks and keeps no state of its own. The data lives in Class_tools
/// instances and in the static Class_tools.Data dictionary.
/// </summary>
public class Class_toolsWrap
{
	/// <summary>
	/// The RegFunction and RegVar calls belong to Class_tools only because they sit between
	/// BeginClass and EndClass, so any new member must be added inside that bracket. Each
	/// registered name is the key Lua scripts use, spelling included, so renaming a string here
	/// breaks scripts that use the old name even though the C# member is unchanged.
	/// </summary>
	public static void Register(LuaState L)
	{
		// MsgBase is given as the base type, so the Lua-side class is set up as inheriting from
		// that binding rather than standing alone.
		L.BeginClass(typeof(Class_tools), typeof(MsgBase), null);
		L.RegFunction("Load", new LuaCSFunction(Load));
		L.RegFunction("Read", new LuaCSFunction(Read));
		L.RegFunction("Write", new LuaCSFunction(Write));
		L.RegFunction("GetDicBytes", new LuaCSFunction(GetDicBytes));
		// Lua creates objects with Class_tools.New(), which maps to _CreateClass_tools rather than
		// to a C# method called New.
		L.RegFunction("New", new LuaCSFunction(_CreateClass_tools));
		// __tostring is the Lua metamethod used by tostring() and print, delegated to the generic
		// ToLua helper instead of a Class_tools method.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter, so every property listed here can be read and
		// written from Lua: obj.ID goes through get_ID and obj.ID = v goes through set_ID.
		L.RegVar("ID", new LuaCSFunction(get_ID), new LuaCSFunction(set_ID));
		L.RegVar("Notice", new LuaCSFunction(get_Notice), new LuaCSFunction(set_Notice));
		L.RegVar("ToolsLv", new LuaCSFunction(get_ToolsLv), new LuaCSFunction(set_ToolsLv));
		L.RegVar("MaxLevel", new LuaCSFunction(get_MaxLevel), new LuaCSFunction(set_MaxLevel));
		L.RegVar("ToolsType", new LuaCSFunction(get_ToolsType), new LuaCSFunction(set_ToolsType));
		L.RegVar("PlaceMaterialID", new LuaCSFunction(get_PlaceMaterialID), new LuaCSFunction(set_PlaceMaterialID));
		L.RegVar("OutputMaterialID", new LuaCSFunction(get_OutputMaterialID), new LuaCSFunction(set_OutputMaterialID));
		L.RegVar("OutputFood", new LuaCSFunction(get_OutputFood), new LuaCSFunction(set_OutputFood));
		L.RegVar("MakingTrench", new LuaCSFunction(get_MakingTrench), new LuaCSFunction(set_MakingTrench));
		L.RegVar("MakingTime", new LuaCSFunction(get_MakingTime), new LuaCSFunction(set_MakingTime));
		L.RegVar("MakingNum", new LuaCSFunction(get_MakingNum), new LuaCSFunction(set_MakingNum));
		L.RegVar("UpgradeCost", new LuaCSFunction(get_UpgradeCost), new LuaCSFunction(set_UpgradeCost));
		L.RegVar("ResourceName", new LuaCSFunction(get_ResourceName), new LuaCSFunction(set_ResourceName));
		L.RegVar("IsPosition", new LuaCSFunction(get_IsPosition), new LuaCSFunction(set_IsPosition));
		L.RegVar("ChapterId", new LuaCSFunction(get_ChapterId), new LuaCSFunction(set_ChapterId));
		L.RegVar("ThemeSrot", new LuaCSFunction(get_ThemeSrot), new LuaCSFunction(set_ThemeSrot));
		L.RegVar("Unlock", new LuaCSFunction(get_Unlock), new LuaCSFunction(set_Unlock));
		L.RegVar("UpgradeName", new LuaCSFunction(get_UpgradeName), new LuaCSFunction(set_UpgradeName));
		L.RegVar("CostMoney", new LuaCSFunction(get_CostMoney), new LuaCSFunction(set_CostMoney));
		L.RegVar("UnlockLevel", new LuaCSFunction(get_UnlockLevel), new LuaCSFunction(set_UnlockLevel));
		L.RegVar("UpgradeResId", new LuaCSFunction(get_UpgradeResId), new LuaCSFunction(set_UpgradeResId));
		L.RegVar("UpgradePriority", new LuaCSFunction(get_UpgradePriority), new LuaCSFunction(set_UpgradePriority));
		L.RegVar("UpgradePosition", new LuaCSFunction(get_UpgradePosition), new LuaCSFunction(set_UpgradePosition));
		L.RegVar("ShowinUpgradePanel", new LuaCSFunction(get_ShowinUpgradePanel), new LuaCSFunction(set_ShowinUpgradePanel));
		L.RegVar("leveluptask", new LuaCSFunction(get_leveluptask), new LuaCSFunction(set_leveluptask));
		L.RegVar("IsShowAnimation", new LuaCSFunction(get_IsShowAnimation), new LuaCSFunction(set_IsShowAnimation));
		// Data is a static member of Class_tools but is registered the same way as the instance
		// properties. Its two accessors never read the object in slot 1.
		L.RegVar("Data", new LuaCSFunction(get_Data), new LuaCSFunction(set_Data));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a target for calls from native code through a function
	/// pointer, which AOT-compiled Mono and IL2CPP builds need for static methods handed to Lua.
	/// Every callback below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateClass_tools(IntPtr L)
	{
		try
		{
			// lua_gettop counts the arguments on the stack. Class_tools.New() gives 0, but
			// Class_tools:New() with a colon passes the class table as an argument, gives 1 and
			// ends in the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Class_tools obj = new Class_tools();
				// PushObject hands the new instance to Lua as a userdata value. Returning 1 tells
				// Lua that exactly one result is waiting on the stack.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Any argument count other than zero is reported to the script as an error naming
				// Class_tools.New; no object is created in that case.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Class_tools.New");
			}
		}
		catch (Exception e)
		{
			// toluaL_exception converts the caught C# exception into a Lua error, so the failure
			// surfaces in the calling script.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		try
		{
			// CheckArgsCount fails unless exactly one value is on the stack.
			// Class_tools:Load(bytes) with a colon adds the class table as a second value and is
			// rejected here, before any bytes are read.
			ToLua.CheckArgsCount(L, 1);
			// Slot 1 must hold a byte buffer; any other value raises a Lua error before Load runs.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
			Class_tools.Load(arg0);
			// Load is void, so nothing is pushed and 0 results are reported to Lua.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Read(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The branches are tried in the order CReadStream, string[], string[][], and the first
			// type check that passes wins. If a value could satisfy more than one check, the
			// earlier overload runs, so reordering the branches can change which Read is called.
			if (count == 2 && TypeChecker.CheckTypes<CReadStream>(L, 2))
			{
				Class_tools obj = (Class_tools)ToLua.CheckObject<Class_tools>(L, 1);
				// Slot 2 is taken with an unchecked ToObject because CheckTypes has already vetted
				// its type. Slot 1 still goes through CheckObject, which raises an error if it is
				// not a Class_tools.
				CReadStream arg0 = (CReadStream)ToLua.ToObject(L, 2);
				obj.Read(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string[]>(L, 2))
			{
				Class_tools obj = (Class_tools)ToLua.CheckObject<Class_tools>(L, 1);
				// ToStringArray builds a string[] from slot 2 for the single-array overload.
				string[] arg0 = ToLua.ToStringArray(L, 2);
				obj.Read(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string[][]>(L, 2))
			{
				Class_tools obj = (Class_tools)ToLua.CheckObject<Class_tools>(L, 1);
				// Each element of slot 2 is converted as a string[], which gives a jagged array
				// whose rows may differ in length.
				string[][] arg0 = ToLua.ToObjectArray<string[]>(L, 2);
				obj.Read(arg0);
				return 0;
			}
			else
			{
				// Reached by any other shape of call, such as obj:Read() with only one value,
				// three values, or a number in slot 2.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Class_tools.Read");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Write(IntPtr L)
	{
		try
		{
			// Exactly two values are required: the Class_tools in slot 1 and the stream in slot 2,
			// as obj:Write(stream) supplies.
			ToLua.CheckArgsCount(L, 2);
			Class_tools obj = (Class_tools)ToLua.CheckObject<Class_tools>(L, 1);
			// A slot-2 value of any other type raises a Lua error before Write is entered.
			CWriteStream arg0 = (CWriteStream)ToLua.CheckObject<CWriteStream>(L, 2);
			obj.Write(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDicBytes(IntPtr L)
	{
		try
		{
			// Only the object is expected, passed in slot 1 by obj:GetDicBytes(); an extra
			// argument fails the count check.
			ToLua.CheckArgsCount(L, 1);
			Class_tools obj = (Class_tools)ToLua.CheckObject<Class_tools>(L, 1);
			byte[] o = obj.GetDicBytes();
			// The byte[] result is pushed back to Lua, and the 1 reports that single result.
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ID(IntPtr L)
	{
		// o is declared before the try, so the catch can pass whatever was read from slot 1, null
		// included, to toluaL_exception together with the nil-index message. Every getter and
		// instance setter below follows this pattern.
		object o = null;

		try
		{
			// ToObject does no type check. A nil in slot 1 gives null and the member access on the
			// next line then throws, while a value of another type fails the cast; both land in
			// the catch.
			o = ToLua.ToObject(L, 1);
			string ret = ((Class_tools)o).ID;
			// String properties go back through lua_pushstring, while the int properties below use
			// lua_pushinteger.
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Notice(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((Class_tools)o).Notice;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Notice on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ToolsLv(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((Class_tools)o).ToolsLv;
			// Int properties are pushed as Lua numbers, and reading one has no side effect on the
			// object.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ToolsLv on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((Class_tools)o).MaxLevel;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxLevel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ToolsType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((Class_tools)o).ToolsType;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ToolsType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PlaceMaterialID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((Class_tools)o).PlaceMaterialID;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlaceMaterialID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OutputMaterialID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((Class_tools)o).OutputMaterialID;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OutputMaterialID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OutputFood(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((Class_tools)o).OutputFood;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OutputFood on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MakingTrench(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((Class_tools)o).MakingTrench;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MakingTrench on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MakingTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((Class_tools)o).MakingTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MakingTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MakingNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((Class_tools)o).MakingNum;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MakingNum on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UpgradeCost(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((Class_tools)o).UpgradeCost;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpgradeCost on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResourceName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((Class_tools)o).ResourceName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourceName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// IsPosition is an int, not a bool, so Lua sees a number. A test like `if
			// obj.IsPosition then` is true even for 0, because only nil and false are falsy in
			// Lua.
			int ret = ((Class_tools)o).IsPosition;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChapterId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((Class_tools)o).ChapterId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChapterId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ThemeSrot(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((Class_tools)o).ThemeSrot;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ThemeSrot on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Unlock(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((Class_tools)o).Unlock;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Unlock on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UpgradeName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((Class_tools)o).UpgradeName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpgradeName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CostMoney(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// CostMoney is an array of Struct_Burst2Int, handed to ToLua.Push whole rather than
			// element by element here.
			Struct_Burst2Int[] ret = ((Class_tools)o).CostMoney;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CostMoney on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UnlockLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((Class_tools)o).UnlockLevel;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnlockLevel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UpgradeResId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((Class_tools)o).UpgradeResId;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpgradeResId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UpgradePriority(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((Class_tools)o).UpgradePriority;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpgradePriority on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UpgradePosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((Class_tools)o).UpgradePosition;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpgradePosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ShowinUpgradePanel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((Class_tools)o).ShowinUpgradePanel;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ShowinUpgradePanel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_leveluptask(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// The Lua key keeps the lowercase spelling leveluptask exactly as registered in
			// Register.
			int ret = ((Class_tools)o).leveluptask;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index leveluptask on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsShowAnimation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// IsShowAnimation is also an int, with the same Lua truthiness caveat as IsPosition: 0
			// still counts as true in a Lua condition.
			int ret = ((Class_tools)o).IsShowAnimation;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsShowAnimation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Data(IntPtr L)
	{
		try
		{
			// PushSealed pushes the shared Class_tools.Data dictionary, the same one set_Data
			// replaces.
			ToLua.PushSealed(L, Class_tools.Data);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ID(IntPtr L)
	{
		object o = null;

		try
		{
			// As in the getters, slot 1 is the target object and is cast without a type check, and
			// slot 2 holds the new value.
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			// The assignment runs only after CheckString returns, so a failed check raises a Lua
			// error and leaves ID unchanged.
			string arg0 = ToLua.CheckString(L, 2);
			obj.ID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Notice(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Notice = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Notice on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ToolsLv(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			// luaL_checknumber returns a double and the cast truncates toward zero, so obj.ToolsLv
			// = 3.9 stores 3 and -2.5 stores -2. Every int setter in this class converts its value
			// the same way.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ToolsLv = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ToolsLv on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			// No range check is made against ToolsLv or any other field, so MaxLevel accepts any
			// number the cast yields, negative values included.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MaxLevel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxLevel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ToolsType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.ToolsType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ToolsType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PlaceMaterialID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.PlaceMaterialID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index PlaceMaterialID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OutputMaterialID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.OutputMaterialID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OutputMaterialID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_OutputFood(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.OutputFood = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OutputFood on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MakingTrench(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MakingTrench = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MakingTrench on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MakingTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			// Like every int setter, this one stores the truncated number as-is, so MakingTime = 0
			// or a negative value reaches the object unchanged.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MakingTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MakingTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MakingNum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MakingNum = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MakingNum on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UpgradeCost(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpgradeCost = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpgradeCost on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ResourceName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.ResourceName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourceName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.IsPosition = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ChapterId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ChapterId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChapterId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ThemeSrot(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ThemeSrot = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ThemeSrot on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Unlock(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			// Unlock is set from a number, not a Lua boolean; passing true fails luaL_checknumber
			// and raises an error.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Unlock = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Unlock on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UpgradeName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.UpgradeName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpgradeName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CostMoney(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			// CheckObjectArray converts slot 2 into a Struct_Burst2Int[], raising an error if it
			// cannot. The next line replaces the whole CostMoney array rather than merging entries
			// with the old one.
			Struct_Burst2Int[] arg0 = ToLua.CheckObjectArray<Struct_Burst2Int>(L, 2);
			obj.CostMoney = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CostMoney on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UnlockLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UnlockLevel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnlockLevel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UpgradeResId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			// String setters such as this one share the pattern of set_ID: checked value first,
			// assignment second.
			string arg0 = ToLua.CheckString(L, 2);
			obj.UpgradeResId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpgradeResId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UpgradePriority(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.UpgradePriority = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpgradePriority on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_UpgradePosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.UpgradePosition = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpgradePosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ShowinUpgradePanel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			// ShowinUpgradePanel is an int as well, so Lua has to write a number such as 0 or 1
			// rather than true or false.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.ShowinUpgradePanel = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ShowinUpgradePanel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_leveluptask(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.leveluptask = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index leveluptask on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsShowAnimation(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_tools obj = (Class_tools)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.IsShowAnimation = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsShowAnimation on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Data(IntPtr L)
	{
		try
		{
			// The value must be a Dictionary<string, Class_tools>, or CheckObject raises an error
			// and the old dictionary stays. On success the static reference is replaced, so later
			// get_Data calls and C# code reading Class_tools.Data see the new dictionary.
			Class_tools.Data = (System.Collections.Generic.Dictionary<string, Class_tools>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, Class_tools>));
			return 0;
		}
		catch (Exception e)
		{
			// No object is passed to toluaL_exception because this static setter has no instance
			// to report.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
