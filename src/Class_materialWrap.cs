/*
 * Makes Class_material usable from Lua scripts through the LuaInterface/ToLua binding layer.
 * Register adds the class to a LuaState with MsgBase as its base and binds static functions, a
 * constructor, a tostring metamethod and one getter/setter pair per property. Each callback reads
 * its arguments from the Lua stack by position, calls the matching C# member, pushes any result
 * and returns how many values it pushed. Instance accessors take the object from stack slot 1 and,
 * for setters, the new value from slot 2, while the static Data accessors never read slot 1. Each
 * callback catches exceptions and raises them as Lua errors through toluaL_exception.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class Class_materialWrap
{
	/// <summary>
	/// Scripts can reach Class_material only after this has run on the given LuaState. Every
	/// RegFunction and RegVar call must sit between BeginClass and EndClass, because they add
	/// entries to the class table that BeginClass opened.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Class_material), typeof(MsgBase));
		L.RegFunction("Load", Load);
		L.RegFunction("Read", Read);
		L.RegFunction("Write", Write);
		L.RegFunction("GetDicBytes", GetDicBytes);
		// Lua code builds instances with Class_material.New(), which routes to
		// _CreateClass_material rather than to a function named New.
		L.RegFunction("New", _CreateClass_material);
		// Binds the __tostring metamethod, so tostring(obj) in Lua uses ToLua's shared string
		// conversion.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter: reading obj.ID in Lua calls get_ID, and
		// assigning obj.ID = v calls set_ID.
		L.RegVar("ID", get_ID, set_ID);
		L.RegVar("MaterialLv", get_MaterialLv, set_MaterialLv);
		L.RegVar("MaxLevel", get_MaxLevel, set_MaxLevel);
		L.RegVar("MaterialTypeLv", get_MaterialTypeLv, set_MaterialTypeLv);
		L.RegVar("ToolsType", get_ToolsType, set_ToolsType);
		L.RegVar("FrontType", get_FrontType, set_FrontType);
		L.RegVar("Food", get_Food, set_Food);
		L.RegVar("Price", get_Price, set_Price);
		L.RegVar("Meltable", get_Meltable, set_Meltable);
		L.RegVar("MeltTime", get_MeltTime, set_MeltTime);
		L.RegVar("Discardable", get_Discardable, set_Discardable);
		L.RegVar("ResourceName", get_ResourceName, set_ResourceName);
		L.RegVar("ResourceName1", get_ResourceName1, set_ResourceName1);
		L.RegVar("CustomerOrder", get_CustomerOrder, set_CustomerOrder);
		L.RegVar("IsPositionRes", get_IsPositionRes, set_IsPositionRes);
		// Data is a static field, but it is registered the same way as the instance properties, so
		// scripts read and write it as Class_material.Data.
		L.RegVar("Data", get_Data, set_Data);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateClass_material(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of arguments. The constructor accepts none, so
			// Class_material.New(5) gives a count of 1 and falls through to the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Class_material obj = new Class_material();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error. The return statement exists only because the
				// callback signature needs an int.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Class_material.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		try
		{
			// Load is static, so its single argument is the byte buffer, with no object in slot 1.
			// A wrong argument count raises a Lua error before Class_material.Load runs.
			ToLua.CheckArgsCount(L, 1);
			Class_material.Load(ToLua.CheckByteBuffer(L, 1));
			// Returns 0 because nothing is pushed back to Lua.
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
			// The object counts as an argument, so obj:Read(x) arrives with a count of 2. The
			// overload is picked by testing slot 2 in a fixed order: CReadStream, then string[],
			// then string[][]. The first type that matches wins.
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes<CReadStream>(L, 2))
			{
				// Only slot 2 was type-tested above, so slot 1 is still validated here. If slot 1
				// is not a Class_material, a Lua error is raised.
				Class_material obj = (Class_material)ToLua.CheckObject<Class_material>(L, 1);
				// A plain ToObject is enough here because CheckTypes already confirmed that slot 2
				// holds a CReadStream.
				CReadStream arg0 = (CReadStream)ToLua.ToObject(L, 2);
				obj.Read(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string[]>(L, 2))
			{
				Class_material obj = (Class_material)ToLua.CheckObject<Class_material>(L, 1);
				string[] arg0 = ToLua.ToStringArray(L, 2);
				obj.Read(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string[][]>(L, 2))
			{
				Class_material obj = (Class_material)ToLua.CheckObject<Class_material>(L, 1);
				// Converts slot 2 into a jagged array, with each element read as a string[].
				string[][] arg0 = ToLua.ToObjectArray<string[]>(L, 2);
				obj.Read(arg0);
				return 0;
			}
			else
			{
				// Reached when the count is not 2 or when slot 2 matches none of the three
				// accepted types.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Class_material.Read");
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
			// Needs exactly the object and the stream. Both are type-checked, so a wrong type in
			// either slot raises a Lua error instead of reaching obj.Write.
			ToLua.CheckArgsCount(L, 2);
			Class_material obj = (Class_material)ToLua.CheckObject<Class_material>(L, 1);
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
			ToLua.CheckArgsCount(L, 1);
			Class_material obj = (Class_material)ToLua.CheckObject<Class_material>(L, 1);
			// The byte array is pushed back as the single return value, hence the return of 1.
			byte[] o = obj.GetDicBytes();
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
		// Declared outside the try so the catch can pass the object to toluaL_exception. That lets
		// the catch report a nil receiver with the custom message.
		object o = null;

		try
		{
			// ToObject does not validate the value. If the script indexed nil, o is null and the
			// cast leaves obj null. The property read on the next line then throws a
			// NullReferenceException, which lands in the catch.
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			string ret = obj.ID;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Receives o so the error can reflect whether the receiver was nil. The message text
			// names the property that was being read.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ID on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaterialLv(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			int ret = obj.MaterialLv;
			// Integer properties are pushed with lua_pushinteger, and string properties such as ID
			// with lua_pushstring.
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaterialLv on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaxLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			int ret = obj.MaxLevel;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaxLevel on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MaterialTypeLv(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			string ret = obj.MaterialTypeLv;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaterialTypeLv on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ToolsType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			string ret = obj.ToolsType;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ToolsType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FrontType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			string ret = obj.FrontType;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FrontType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Food(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			string ret = obj.Food;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Food on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Price(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			int ret = obj.Price;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Price on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Meltable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			// Meltable is a string property, so scripts see it as a Lua string, not a boolean or a
			// number.
			string ret = obj.Meltable;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Meltable on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MeltTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			int ret = obj.MeltTime;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MeltTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Discardable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			// Discardable is an int, so Lua receives a number here.
			int ret = obj.Discardable;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Discardable on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResourceName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			string ret = obj.ResourceName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourceName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ResourceName1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			string ret = obj.ResourceName1;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourceName1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CustomerOrder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			string ret = obj.CustomerOrder;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CustomerOrder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IsPositionRes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			// IsPositionRes is an int as well, so it also comes through as a number.
			int ret = obj.IsPositionRes;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsPositionRes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Data(IntPtr L)
	{
		// Data is static, so no object is read from the stack. The getter pushes the shared
		// dictionary itself.
		try
		{
			// PushSealed pushes the dictionary object, which scripts can then index through its
			// own binding.
			ToLua.PushSealed(L, Class_material.Data);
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
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			// CheckString validates slot 2 as a string before the property is changed. If the
			// check raises, the object keeps its old value.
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
	static int set_MaterialLv(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			// luaL_checknumber returns a double, and the cast to int truncates toward zero. For
			// example, obj.MaterialLv = 3.7 stores 3, and -3.7 stores -3.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MaterialLv = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaterialLv on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MaxLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			// The same truncation applies here, so a fractional MaxLevel loses its fraction.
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
	static int set_MaterialTypeLv(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.MaterialTypeLv = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MaterialTypeLv on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ToolsType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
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
	static int set_FrontType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.FrontType = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FrontType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Food(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Food = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Food on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Price(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			// Price goes through the same double-to-int cast, so 9.99 is stored as 9.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Price = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Price on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Meltable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Meltable = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Meltable on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MeltTime(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			// MeltTime is stored as an int, so any fractional part given from Lua is dropped.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.MeltTime = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index MeltTime on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Discardable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			// Discardable is set from a number, not a boolean. A Lua true or false fails
			// luaL_checknumber and raises an error.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Discardable = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Discardable on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ResourceName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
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
	static int set_ResourceName1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.ResourceName1 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ResourceName1 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CustomerOrder(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.CustomerOrder = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index CustomerOrder on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_IsPositionRes(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_material obj = (Class_material)o;
			// IsPositionRes is also set from a number, so it follows the same rule as Discardable.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.IsPositionRes = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsPositionRes on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Data(IntPtr L)
	{
		try
		{
			// Slot 2 holds the new value, because a static assignment still places the class table
			// in slot 1. The value must be a Dictionary<string, Class_material>, or a Lua error is
			// raised. On success, the whole shared dictionary is replaced rather than merged.
			Class_material.Data = (Dictionary<string, Class_material>)ToLua.CheckObject(L, 2, typeof(Dictionary<string, Class_material>));
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
