/*
 * Exposes the Class_food type to Lua scripts through ToLua, so Lua code can create instances, call
 * its load, read, write and byte-export methods, and get or set its fields. Register runs once
 * against a LuaState and binds each Lua-visible name to a static callback defined below. Every
 * callback takes its arguments from the Lua stack, calls the matching Class_food member, pushes
 * any result and returns how many values it pushed. Any exception inside a callback is handed to
 * toluaL_exception instead of escaping into native Lua code. The static Data dictionary is shared
 * by all instances and is reached through get_Data and set_Data without any instance.
 */
using System;
using LuaInterface;

public class Class_foodWrap
{
	/// <summary>
	/// Builds the Lua-side class table; every RegFunction and RegVar call must sit between
	/// BeginClass and EndClass to land on this class.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Declaring MsgBase as the base type lets Lua look up members not registered here on the
		// base class's wrapper.
		L.BeginClass(typeof(Class_food), typeof(MsgBase));
		L.RegFunction("Load", Load);
		L.RegFunction("Read", Read);
		L.RegFunction("Write", Write);
		L.RegFunction("GetDicBytes", GetDicBytes);
		// Lua creates instances with Class_food.New(), which routes to the zero-argument
		// constructor wrapper below.
		L.RegFunction("New", _CreateClass_food);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so reading obj.ID in Lua runs get_ID and
		// assigning obj.ID runs set_ID.
		L.RegVar("ID", get_ID, set_ID);
		L.RegVar("Title", get_Title, set_Title);
		L.RegVar("Material", get_Material, set_Material);
		L.RegVar("Discardable", get_Discardable, set_Discardable);
		L.RegVar("FoodName", get_FoodName, set_FoodName);
		L.RegVar("Level1Icon", get_Level1Icon, set_Level1Icon);
		L.RegVar("Level2Icon", get_Level2Icon, set_Level2Icon);
		L.RegVar("Level3Icon", get_Level3Icon, set_Level3Icon);
		L.RegVar("Level4Icon", get_Level4Icon, set_Level4Icon);
		L.RegVar("Detailed_describe", get_Detailed_describe, set_Detailed_describe);
		L.RegVar("IsShow", get_IsShow, set_IsShow);
		L.RegVar("BelowChapterId", get_BelowChapterId, set_BelowChapterId);
		L.RegVar("HandbookIcon", get_HandbookIcon, set_HandbookIcon);
		// Data is registered alongside the instance fields, but its accessors touch the static
		// Class_food.Data and never read an instance.
		L.RegVar("Data", get_Data, set_Data);
		L.EndClass();
	}

	/// <summary>
	/// Returns 1 after pushing a new instance, or raises a Lua error; only the call with no
	/// arguments is accepted.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateClass_food(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// lua_gettop gives the argument count; Class_food.New() gives 0 and builds the object,
			// while Class_food.New(x) gives 1 and falls to the error branch.
			if (count == 0)
			{
				Class_food obj = new Class_food();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Class_food.New");
			}
		}
		catch (Exception e)
		{
			// Turns any constructor exception into a Lua error rather than letting it cross the
			// native boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes exactly one byte-buffer argument and passes it to the static Class_food.Load; it
	/// pushes nothing and returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		try
		{
			// A call with any count other than 1 fails here, before the buffer is read.
			ToLua.CheckArgsCount(L, 1);
			byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
			Class_food.Load(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses among three Read overloads by the Lua type of the second argument, with slot 1
	/// always the instance.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Read(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Branches are tried in order and the first passing type check wins, so reordering
			// them could send a given Lua value to a different overload.
			if (count == 2 && TypeChecker.CheckTypes<CReadStream>(L, 2))
			{
				// CheckObject confirms slot 1 is a Class_food; in this branch the stream itself is
				// read with ToObject because CheckTypes has already tested slot 2.
				Class_food obj = (Class_food)ToLua.CheckObject<Class_food>(L, 1);
				CReadStream arg0 = (CReadStream)ToLua.ToObject(L, 2);
				obj.Read(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string[]>(L, 2))
			{
				Class_food obj = (Class_food)ToLua.CheckObject<Class_food>(L, 1);
				string[] arg0 = ToLua.ToStringArray(L, 2);
				obj.Read(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string[][]>(L, 2))
			{
				Class_food obj = (Class_food)ToLua.CheckObject<Class_food>(L, 1);
				string[][] arg0 = ToLua.ToObjectArray<string[]>(L, 2);
				obj.Read(arg0);
				return 0;
			}
			else
			{
				// Reached when there are not exactly two arguments or when the second matches none
				// of the three types.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Class_food.Read");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Needs exactly two arguments, the instance and a CWriteStream, each type-checked before
	/// obj.Write runs; it returns no values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Write(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Class_food obj = (Class_food)ToLua.CheckObject<Class_food>(L, 1);
			CWriteStream arg0 = (CWriteStream)ToLua.CheckObject<CWriteStream>(L, 2);
			obj.Write(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Calls GetDicBytes on the instance in slot 1 and pushes the resulting byte array as its
	/// single return value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetDicBytes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Class_food obj = (Class_food)ToLua.CheckObject<Class_food>(L, 1);
			byte[] o = obj.GetDicBytes();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter callbacks share one shape: read slot 1 without a type check, cast to Class_food, push
	/// the field and return 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ID(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception, which uses
		// it to report the nil-index message.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// If slot 1 is nil, o is null and reading obj.ID throws; that exception is turned into
			// the "attempt to index ID on a nil value" error.
			Class_food obj = (Class_food)o;
			string ret = obj.ID;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ID on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Title(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			string ret = obj.Title;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Title on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Material(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			string ret = obj.Material;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Material on a nil value");
		}
	}

	/// <summary>
	/// Discardable is an int, so it goes to Lua with lua_pushinteger instead of as a string.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Discardable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			int ret = obj.Discardable;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Discardable on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FoodName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			string ret = obj.FoodName;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FoodName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Level1Icon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			string ret = obj.Level1Icon;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Level1Icon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Level2Icon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			string ret = obj.Level2Icon;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Level2Icon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Level3Icon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			string ret = obj.Level3Icon;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Level3Icon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Level4Icon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			string ret = obj.Level4Icon;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Level4Icon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Detailed_describe(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			string ret = obj.Detailed_describe;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Detailed_describe on a nil value");
		}
	}

	/// <summary>
	/// IsShow is held as an int, not a bool, so Lua sees a number; a Lua truthiness test of it is
	/// true even for 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsShow(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			int ret = obj.IsShow;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsShow on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BelowChapterId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			int ret = obj.BelowChapterId;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BelowChapterId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HandbookIcon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			string ret = obj.HandbookIcon;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HandbookIcon on a nil value");
		}
	}

	/// <summary>
	/// Reads the static dictionary shared by all Class_food objects and ignores whatever is on the
	/// stack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Data(IntPtr L)
	{
		try
		{
			// PushSealed pushes the Dictionary<string, Class_food> as one userdata object rather
			// than copying its entries into a Lua table.
			ToLua.PushSealed(L, Class_food.Data);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Setter callbacks take the instance from slot 1 and the new value from slot 2, assign it and
	/// push nothing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			// CheckString raises a Lua error when slot 2 is not usable as a string, so the field
			// is left unchanged.
			string arg0 = ToLua.CheckString(L, 2);
			obj.ID = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ID on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Title(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Title = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Title on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Material(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Material = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Material on a nil value");
		}
	}

	/// <summary>
	/// Numeric setters accept any Lua number and convert it to int before storing.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Discardable(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			// luaL_checknumber returns a double and the C# cast truncates toward zero, so
			// assigning 2.7 stores 2 and assigning -2.7 stores -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Discardable = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Discardable on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_FoodName(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.FoodName = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FoodName on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Level1Icon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Level1Icon = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Level1Icon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Level2Icon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Level2Icon = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Level2Icon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Level3Icon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Level3Icon = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Level3Icon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Level4Icon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Level4Icon = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Level4Icon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Detailed_describe(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Detailed_describe = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Detailed_describe on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_IsShow(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.IsShow = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsShow on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_BelowChapterId(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			// BelowChapterId gets the same truncating conversion, so a non-integer number assigned
			// from Lua is cut to its whole part.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.BelowChapterId = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BelowChapterId on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_HandbookIcon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_food obj = (Class_food)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.HandbookIcon = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HandbookIcon on a nil value");
		}
	}

	/// <summary>
	/// Replaces the shared static dictionary, so every later get_Data and every Class_food use of
	/// Data sees the new object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Data(IntPtr L)
	{
		try
		{
			// For this static assignment the new value is taken from slot 2 and slot 1 is not
			// read; a value that is not this dictionary type raises a Lua error before Data
			// changes.
			Class_food.Data = (System.Collections.Generic.Dictionary<string, Class_food>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, Class_food>));
			return 0;
		}
		catch (Exception e)
		{
			// Any failure during the assignment becomes a Lua error and Data keeps its old value.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
