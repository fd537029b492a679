/*
 * Exposes Class_chapter to Lua through tolua-style bindings: Register creates a Lua class deriving
 * from MsgBase and binds each Lua-visible name to one of the static callbacks below. Each callback
 * gets the raw Lua state, reads its arguments from the Lua stack (index 1 is the instance for
 * instance members), forwards the call to the C# object, pushes any result and returns how many
 * values it pushed. Fields are reached through get_/set_ callback pairs, one pair per field, while
 * Data is a static dictionary held by the type rather than by each object. C# exceptions are
 * caught in every callback and handed to toluaL_exception, so failures reach scripts as Lua errors
 * instead of escaping into native code. Scripts can use Class_chapter only after Register has run
 * against their LuaState.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class Class_chapterWrap
{
	/// <summary>
	/// Builds the Lua-side class table for Class_chapter. The RegFunction and RegVar calls sit
	/// between BeginClass and EndClass, so a new binding added later must also go inside that
	/// bracket or it will not belong to this class.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Passing typeof(MsgBase) as the base type makes MsgBase the Lua-side parent, so members
		// registered for MsgBase can be looked up through chapter objects as well.
		L.BeginClass(typeof(Class_chapter), typeof(MsgBase), null);
		// The Load callback reads no self argument, so scripts call it with a dot, as
		// Class_chapter.Load(bytes). A colon call adds the class table as an extra argument and
		// fails the count check.
		L.RegFunction("Load", Load);
		L.RegFunction("Read", Read);
		L.RegFunction("Write", Write);
		L.RegFunction("GetDicBytes", GetDicBytes);
		// "New" is bound to the constructor callback, which accepts only zero arguments, so
		// Class_chapter.New() is the one valid form.
		L.RegFunction("New", _CreateClass_chapter);
		// __tostring lets Lua's tostring() and print() describe a chapter object through ToLua's
		// generic handler.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter with a setter. Reading obj.ID in Lua calls get_ID with obj at
		// stack index 1. Assigning obj.ID = v calls set_ID with obj at index 1 and v at index 2.
		L.RegVar("ID", get_ID, set_ID);
		L.RegVar("Name", get_Name, set_Name);
		L.RegVar("Taskid", get_Taskid, set_Taskid);
		L.RegVar("Taskidhard", get_Taskidhard, set_Taskidhard);
		// Unlocklevel is one of five int fields, the others being SpecialPro, IsMainScene,
		// IsDebugMode and LastChapter. All other instance fields are strings, and their callbacks
		// push and check strings instead of numbers.
		L.RegVar("Unlocklevel", get_Unlocklevel, set_Unlocklevel);
		L.RegVar("UnlockFrontLevel", get_UnlockFrontLevel, set_UnlockFrontLevel);
		L.RegVar("Unlockcost", get_Unlockcost, set_Unlockcost);
		L.RegVar("Sidetask1", get_Sidetask1, set_Sidetask1);
		L.RegVar("Sidetask2", get_Sidetask2, set_Sidetask2);
		L.RegVar("Sidetask3", get_Sidetask3, set_Sidetask3);
		L.RegVar("Sidetask4", get_Sidetask4, set_Sidetask4);
		L.RegVar("Sidetaskunlock", get_Sidetaskunlock, set_Sidetaskunlock);
		L.RegVar("Sidetaskunlockstart", get_Sidetaskunlockstart, set_Sidetaskunlockstart);
		L.RegVar("Collection", get_Collection, set_Collection);
		L.RegVar("tablenum", get_tablenum, set_tablenum);
		L.RegVar("UnlockRestaurant", get_UnlockRestaurant, set_UnlockRestaurant);
		L.RegVar("Taskstage", get_Taskstage, set_Taskstage);
		L.RegVar("UnlockFrontTask", get_UnlockFrontTask, set_UnlockFrontTask);
		L.RegVar("Stageunlockcollection", get_Stageunlockcollection, set_Stageunlockcollection);
		L.RegVar("Level", get_Level, set_Level);
		L.RegVar("Gift", get_Gift, set_Gift);
		L.RegVar("chapterimage", get_chapterimage, set_chapterimage);
		L.RegVar("chaptericon", get_chaptericon, set_chaptericon);
		L.RegVar("tableicon", get_tableicon, set_tableicon);
		L.RegVar("Resource", get_Resource, set_Resource);
		L.RegVar("SpecialTask", get_SpecialTask, set_SpecialTask);
		L.RegVar("SpecialPro", get_SpecialPro, set_SpecialPro);
		L.RegVar("Customersid", get_Customersid, set_Customersid);
		L.RegVar("IsMainScene", get_IsMainScene, set_IsMainScene);
		L.RegVar("Stageunlockitem", get_Stageunlockitem, set_Stageunlockitem);
		L.RegVar("Vehicleunlock", get_Vehicleunlock, set_Vehicleunlock);
		L.RegVar("IsDebugMode", get_IsDebugMode, set_IsDebugMode);
		L.RegVar("OrderLibrary", get_OrderLibrary, set_OrderLibrary);
		L.RegVar("LastChapter", get_LastChapter, set_LastChapter);
		L.RegVar("Unlockicon", get_Unlockicon, set_Unlockicon);
		L.RegVar("BackgroundMusic", get_BackgroundMusic, set_BackgroundMusic);
		L.RegVar("chapter_guest", get_chapter_guest, set_chapter_guest);
		L.RegVar("StageReward", get_StageReward, set_StageReward);
		// Data is registered like the instance fields, but its callbacks read and write the static
		// Class_chapter.Data. Access through any object or through the class table therefore
		// reaches the same dictionary.
		L.RegVar("Data", get_Data, set_Data);
		L.EndClass();
	}

	/// <summary>
	/// Constructor callback. It checks only the argument count: with zero arguments it creates a
	/// new Class_chapter, pushes it and returns 1, the number of results. Any other count, such as
	/// New(x), reaches luaL_throw and raises a Lua error that names the constructor.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateClass_chapter(IntPtr L)
	{
		try
		{
			// On entry lua_gettop equals the number of arguments the Lua caller passed, because
			// nothing has been pushed yet.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Class_chapter obj = new Class_chapter();
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Class_chapter.New");
		}
		catch(Exception e)
		{
			// An exception from the constructor or from the push is turned into a Lua error here
			// instead of propagating out of the callback.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Class_chapter.Load is static on the C# side, so the stack should hold only the byte buffer.
	/// CheckArgsCount(L, 1) rejects any other count. For example, Class_chapter:Load(b) passes two
	/// values, the class table and b, and is refused before Load runs.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Load(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Argument 1 must be readable as a byte buffer; a value that is not is rejected here,
			// so Class_chapter.Load never receives it.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 1);
			Class_chapter.Load(arg0);
			// Returns 0 because the call's effect stays in Class_chapter's own state and Lua
			// receives no values.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses a C# Read overload from the runtime type of argument 2, with self at argument 1. The
	/// branches are tried in the order CReadStream, string[], string[][], and the first type check
	/// that passes wins. A value that would satisfy more than one check therefore always goes to
	/// the earliest matching branch. Reordering the branches changes which overload such values
	/// reach.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Read(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2 && TypeChecker.CheckTypes<CReadStream>(L, 2))
			{
				// Self is fetched only after argument 2's type has matched, so a wrong self type
				// is detected inside the chosen branch rather than before dispatch.
				Class_chapter obj = (Class_chapter)ToLua.CheckObject<Class_chapter>(L, 1);
				// A plain ToObject is enough here because the CheckTypes<CReadStream> in the
				// condition has already confirmed the type at index 2.
				CReadStream arg0 = (CReadStream)ToLua.ToObject(L, 2);
				obj.Read(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string[]>(L, 2))
			{
				Class_chapter obj = (Class_chapter)ToLua.CheckObject<Class_chapter>(L, 1);
				// Converts the Lua value at index 2 into a C# string array for the single-array
				// Read overload.
				string[] arg0 = ToLua.ToStringArray(L, 2);
				obj.Read(arg0);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<string[][]>(L, 2))
			{
				Class_chapter obj = (Class_chapter)ToLua.CheckObject<Class_chapter>(L, 1);
				// Each element is converted as a string[], which gives the jagged array passed to
				// the third overload.
				string[][] arg0 = ToLua.ToObjectArray<string[]>(L, 2);
				obj.Read(arg0);
				return 0;
			}

			// Reached when no branch matched. For example, obj:Read() has a count of 1, and
			// obj:Read(42) has a number at index 2; both skip all three branches and raise this
			// error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Class_chapter.Read");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Requires exactly two stack values: self and a CWriteStream. Write has only one overload, so
	/// unlike Read no type dispatch is needed. Data flows from obj into the stream and nothing is
	/// pushed back, hence the return of 0.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Write(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Class_chapter obj = (Class_chapter)ToLua.CheckObject<Class_chapter>(L, 1);
			// CheckObject<CWriteStream> rejects a value of another type before obj.Write is
			// called, so Write is never handed a mismatched stream.
			CWriteStream arg0 = (CWriteStream)ToLua.CheckObject<CWriteStream>(L, 2);
			obj.Write(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Instance call with self as the only argument. The byte array from obj.GetDicBytes is pushed
	/// as the single result, which is why it returns 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetDicBytes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Class_chapter obj = (Class_chapter)ToLua.CheckObject<Class_chapter>(L, 1);
			byte[] o = obj.GetDicBytes();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getter pattern used by every instance field. o is declared outside the try so the catch can
	/// still see what was at index 1. If that slot yields null, the cast also gives null, obj.ID
	/// throws, and toluaL_exception uses o with the message to report indexing a nil value. On
	/// success the string is pushed and 1 is returned.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// The cast throws when index 1 holds an object of a different type, and that case also
			// ends in the catch below.
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.ID;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ID on a nil value");
		}
	}

	/// <summary>
	/// Same shape as get_ID; only the field and the message differ. The message names the field, so
	/// a Lua error points at Name rather than at some other member.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Name;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Taskid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Taskid;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Taskid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Taskidhard(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Taskidhard;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Taskidhard on a nil value");
		}
	}

	/// <summary>
	/// Integer getter: lua_pushinteger hands Lua a number, so a stored 12 arrives as the number 12
	/// and not the text "12" that the string getters would produce.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Unlocklevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			int ret = obj.Unlocklevel;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Unlocklevel on a nil value");
		}
	}

	/// <summary>
	/// UnlockFrontLevel is read as a string, unlike the int Unlocklevel, so Lua receives text from
	/// this field.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UnlockFrontLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.UnlockFrontLevel;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnlockFrontLevel on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Unlockcost(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Unlockcost;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Unlockcost on a nil value");
		}
	}

	/// <summary>
	/// Sidetask1 through Sidetask4 are four separate string fields, each with its own getter and
	/// setter. There is no indexed accessor, so Lua code that walks all four has to name each one.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Sidetask1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Sidetask1;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Sidetask1 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Sidetask2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Sidetask2;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Sidetask2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Sidetask3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Sidetask3;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Sidetask3 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Sidetask4(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Sidetask4;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Sidetask4 on a nil value");
		}
	}

	/// <summary>
	/// Sidetaskunlock and Sidetaskunlockstart are independent strings; neither getter reads or
	/// checks the other.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Sidetaskunlock(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Sidetaskunlock;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Sidetaskunlock on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Sidetaskunlockstart(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Sidetaskunlockstart;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Sidetaskunlockstart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Collection(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Collection;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Collection on a nil value");
		}
	}

	/// <summary>
	/// tablenum holds a string, so Lua receives text. Arithmetic on it works only through Lua's
	/// string-to-number coercion, and comparing it with a number using &lt; raises an error.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_tablenum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.tablenum;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tablenum on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UnlockRestaurant(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.UnlockRestaurant;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnlockRestaurant on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Taskstage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Taskstage;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Taskstage on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UnlockFrontTask(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.UnlockFrontTask;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnlockFrontTask on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Stageunlockcollection(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Stageunlockcollection;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Stageunlockcollection on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Level(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Level;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Level on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Gift(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Gift;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Gift on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_chapterimage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.chapterimage;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index chapterimage on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_chaptericon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.chaptericon;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index chaptericon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_tableicon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.tableicon;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tableicon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Resource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Resource;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Resource on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SpecialTask(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.SpecialTask;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SpecialTask on a nil value");
		}
	}

	/// <summary>
	/// Integer getter for SpecialPro, pushed as a Lua number in the same way as Unlocklevel.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SpecialPro(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			int ret = obj.SpecialPro;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SpecialPro on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Customersid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Customersid;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Customersid on a nil value");
		}
	}

	/// <summary>
	/// IsMainScene is pushed as a number. In Lua every number, including 0, is truthy, so a test
	/// like if obj.IsMainScene then also passes for 0; compare it with a number instead.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsMainScene(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			int ret = obj.IsMainScene;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsMainScene on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Stageunlockitem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Stageunlockitem;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Stageunlockitem on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Vehicleunlock(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Vehicleunlock;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Vehicleunlock on a nil value");
		}
	}

	/// <summary>
	/// Same truthiness rule as IsMainScene: a stored 0 still counts as true in a plain Lua if test.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_IsDebugMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			int ret = obj.IsDebugMode;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsDebugMode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_OrderLibrary(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.OrderLibrary;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OrderLibrary on a nil value");
		}
	}

	/// <summary>
	/// LastChapter is an int field and reaches Lua as a number through lua_pushinteger.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_LastChapter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			int ret = obj.LastChapter;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LastChapter on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Unlockicon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.Unlockicon;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Unlockicon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BackgroundMusic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.BackgroundMusic;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BackgroundMusic on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_chapter_guest(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.chapter_guest;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index chapter_guest on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_StageReward(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string ret = obj.StageReward;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StageReward on a nil value");
		}
	}

	/// <summary>
	/// Static getter. It never reads index 1, so it behaves the same whether accessed through an
	/// instance or the class table. Its catch carries no nil-object message because no object is
	/// involved. PushSealed pushes the Class_chapter.Data dictionary to Lua as the single result.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_Data(IntPtr L)
	{
		try
		{
			ToLua.PushSealed(L, Class_chapter.Data);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Setter pattern: index 1 is the target object and index 2 the new value. CheckString
	/// validates argument 2 before the assignment, so a failed check leaves ID unchanged. If index
	/// 1 was nil, the check still runs first, and then the assignment throws and is reported with
	/// the same nil-index message as the getter. Returns 0 because an assignment gives Lua no
	/// values.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_ID(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.ID = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index ID on a nil value");
		}
	}

	/// <summary>
	/// Identical to set_ID apart from the field; a non-string value at index 2 is rejected before
	/// Name changes.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Name(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Name = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Taskid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Taskid = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Taskid on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Taskidhard(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Taskidhard = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Taskidhard on a nil value");
		}
	}

	/// <summary>
	/// luaL_checknumber returns a double and the (int) cast truncates toward zero, so 7.9 stores 7
	/// and -2.5 stores -2. Under C#'s default unchecked conversion, a double outside int's range
	/// gives an unspecified value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Unlocklevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.Unlocklevel = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Unlocklevel on a nil value");
		}
	}

	/// <summary>
	/// Takes a string even though the related Unlocklevel setter takes a number, so the two unlock
	/// fields need different kinds of Lua value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_UnlockFrontLevel(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.UnlockFrontLevel = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnlockFrontLevel on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Unlockcost(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Unlockcost = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Unlockcost on a nil value");
		}
	}

	/// <summary>
	/// Each Sidetask setter writes only its own field, so setting Sidetask1 leaves Sidetask2
	/// through Sidetask4 as they were.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Sidetask1(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Sidetask1 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Sidetask1 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Sidetask2(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Sidetask2 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Sidetask2 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Sidetask3(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Sidetask3 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Sidetask3 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Sidetask4(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Sidetask4 = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Sidetask4 on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Sidetaskunlock(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Sidetaskunlock = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Sidetaskunlock on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Sidetaskunlockstart(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Sidetaskunlockstart = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Sidetaskunlockstart on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Collection(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Collection = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Collection on a nil value");
		}
	}

	/// <summary>
	/// tablenum is checked as a string here, matching its string getter, even though its name
	/// suggests a count.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_tablenum(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.tablenum = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tablenum on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_UnlockRestaurant(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.UnlockRestaurant = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnlockRestaurant on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Taskstage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Taskstage = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Taskstage on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_UnlockFrontTask(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.UnlockFrontTask = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index UnlockFrontTask on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Stageunlockcollection(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Stageunlockcollection = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Stageunlockcollection on a nil value");
		}
	}

	/// <summary>
	/// Level is a string field, unlike the int Unlocklevel, so this setter uses CheckString rather
	/// than luaL_checknumber.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Level(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Level = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Level on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Gift(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Gift = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Gift on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_chapterimage(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.chapterimage = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index chapterimage on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_chaptericon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.chaptericon = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index chaptericon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_tableicon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.tableicon = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index tableicon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Resource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Resource = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Resource on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_SpecialTask(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.SpecialTask = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SpecialTask on a nil value");
		}
	}

	/// <summary>
	/// Same truncating double-to-int conversion as set_Unlocklevel; a fractional SpecialPro such as
	/// 3.7 is stored as 3.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_SpecialPro(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SpecialPro = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index SpecialPro on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Customersid(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Customersid = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Customersid on a nil value");
		}
	}

	/// <summary>
	/// A Lua boolean is not a number, so assigning true or false here fails luaL_checknumber;
	/// scripts must assign a number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_IsMainScene(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.IsMainScene = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsMainScene on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Stageunlockitem(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Stageunlockitem = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Stageunlockitem on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Vehicleunlock(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Vehicleunlock = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Vehicleunlock on a nil value");
		}
	}

	/// <summary>
	/// Same number-only rule as IsMainScene, and the value is truncated toward zero before being
	/// stored.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_IsDebugMode(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.IsDebugMode = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsDebugMode on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_OrderLibrary(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.OrderLibrary = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index OrderLibrary on a nil value");
		}
	}

	/// <summary>
	/// Truncates like the other int setters, so LastChapter = 4.5 stores 4.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_LastChapter(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.LastChapter = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index LastChapter on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Unlockicon(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.Unlockicon = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index Unlockicon on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_BackgroundMusic(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.BackgroundMusic = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index BackgroundMusic on a nil value");
		}
	}

	/// <summary>
	/// chapter_guest is a plain string field and is assigned directly once argument 2 passes
	/// CheckString.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_chapter_guest(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.chapter_guest = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index chapter_guest on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_StageReward(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Class_chapter obj = (Class_chapter)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.StageReward = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index StageReward on a nil value");
		}
	}

	/// <summary>
	/// Static setter: index 1 is the table being assigned through, so the new dictionary is read
	/// from index 2. CheckObject with the exact Dictionary&lt;string, Class_chapter&gt; type
	/// rejects any other value before the assignment, leaving the old dictionary in place. On
	/// success Class_chapter.Data is replaced as a whole, and every later read of Data from Lua or
	/// C# sees the new object.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_Data(IntPtr L)
	{
		try
		{
			Class_chapter.Data = (System.Collections.Generic.Dictionary<string, Class_chapter>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, Class_chapter>));
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
