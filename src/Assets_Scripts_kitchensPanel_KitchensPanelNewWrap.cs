/// <summary>
/// Exposes the KitchensPanelNew panel to Lua scripts through the LuaInterface binding layer.
/// Register opens one class block and binds each Lua-visible name to a static callback here. Each
/// callback reads the panel from stack slot 1 and its arguments from the following slots, converts
/// them to C# types, calls the matching panel member, and pushes any result back. Callbacks that do
/// real work run inside try/catch so exceptions become Lua errors. Overloads are chosen by argument
/// count or by the Lua types in the slots, and the MoveOutAll event is changed only through
/// EventObject values that carry an add or remove operation.
/// </summary>
public class Assets_Scripts_kitchensPanel_KitchensPanelNewWrap
{
	/// <summary>
	/// Every RegFunction and RegVar below lands on the class opened by BeginClass, so all of them
	/// must stay between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Declares the Lua class for KitchensPanelNew and names UIBase as its base type, so the
		// binding layer can link this class to the UIBase registration for members not listed
		// here.
		L.BeginClass(typeof(Assets.Scripts.kitchensPanel.KitchensPanelNew), typeof(Assets.Scripts.UI.UIBase));
		// Each RegFunction pairs a string with a callback. Lua scripts call the string, not the C#
		// method name, so changing a string breaks Lua callers even if the C# side still builds.
		L.RegFunction("ResetPreSettle", ResetPreSettle);
		L.RegFunction("ExcuteMoveOutAll", ExcuteMoveOutAll);
		L.RegFunction("ShowMainUICombo", ShowMainUICombo);
		L.RegFunction("StartThisSituation", StartThisSituation);
		L.RegFunction("CreateCelientSuccess", CreateCelientSuccess);
		L.RegFunction("CheckLastOneReadyLeave", CheckLastOneReadyLeave);
		L.RegFunction("DeleteCelientItem", DeleteCelientItem);
		L.RegFunction("MoveAllClient", MoveAllClient);
		L.RegFunction("MoveAllClientComplete", MoveAllClientComplete);
		L.RegFunction("GameAims", GameAims);
		L.RegFunction("SetGuestTypeDic", SetGuestTypeDic);
		L.RegFunction("GetGainFood", GetGainFood);
		L.RegFunction("GetGainFoodComboAdd", GetGainFoodComboAdd);
		L.RegFunction("GetGainTip", GetGainTip);
		L.RegFunction("SetGainCount", SetGainCount);
		L.RegFunction("SetCompleteCount", SetCompleteCount);
		L.RegFunction("SetSatisfaction", SetSatisfaction);
		L.RegFunction("CleanSpecialNum", CleanSpecialNum);
		L.RegFunction("SetUseCombos", SetUseCombos);
		L.RegFunction("SetUseProps", SetUseProps);
		// giveClientFood and GiveClientFood are separate Lua names because Lua keys are
		// case-sensitive. They map to different callbacks with different overload sets.
		L.RegFunction("giveClientFoodSuccess", giveClientFoodSuccess);
		L.RegFunction("ProductFlyToClientFoodAnim", ProductFlyToClientFoodAnim);
		L.RegFunction("giveClientFood", giveClientFood);
		L.RegFunction("PlayAllClientHate", PlayAllClientHate);
		L.RegFunction("GiveClientFood", GiveClientFood);
		L.RegFunction("ChangeNeedFood2Anything", ChangeNeedFood2Anything);
		L.RegFunction("LoadSprIcon", LoadSprIcon);
		L.RegFunction("LoadTextureIcon", LoadTextureIcon);
		L.RegFunction("LoadFrozenAllEffect", LoadFrozenAllEffect);
		L.RegFunction("StopTimeShow", StopTimeShow);
		L.RegFunction("PlayFxMusic", PlayFxMusic);
		L.RegFunction("CloseFxMusic", CloseFxMusic);
		L.RegFunction("CheckModelStart", CheckModelStart);
		L.RegFunction("ChangeGameTime", ChangeGameTime);
		L.RegFunction("ExcuteSkill", ExcuteSkill);
		L.RegFunction("GetToolTypeLv", GetToolTypeLv);
		L.RegFunction("GetRealMaterialByID", GetRealMaterialByID);
		L.RegFunction("CheckUnlock", CheckUnlock);
		L.RegFunction("CheckToolsPlayed", CheckToolsPlayed);
		L.RegFunction("DoToolsUnlockPlay", DoToolsUnlockPlay);
		L.RegFunction("OnRegisterToolPlay", OnRegisterToolPlay);
		L.RegFunction("DoUpgradePlayer", DoUpgradePlayer);
		L.RegFunction("CountNowCanServerClientNum", CountNowCanServerClientNum);
		L.RegFunction("UpdateDownSpeed", UpdateDownSpeed);
		// __eq is the Lua equality metamethod. Lua's == between two userdata values of this class
		// is routed to op_Equality, which compares them as UnityEngine.Object.
		L.RegFunction("__eq", op_Equality);
		// __tostring lets tostring() and print show a panel, using the shared ToLua.op_ToString
		// handler rather than a callback in this class.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// RegVar binds a field or property name to a getter and a setter. A Lua read calls the
		// get_ callback; a Lua assignment calls the set_ callback with self in slot 1 and the new
		// value in slot 2.
		L.RegVar("levelId", get_levelId, set_levelId);
		L.RegVar("goBadCdTime", get_goBadCdTime, set_goBadCdTime);
		L.RegVar("taskData", get_taskData, set_taskData);
		L.RegVar("startTimePoint", get_startTimePoint, set_startTimePoint);
		L.RegVar("initFood", get_initFood, set_initFood);
		L.RegVar("clientsRoots", get_clientsRoots, set_clientsRoots);
		L.RegVar("clientsGeneratePoint", get_clientsGeneratePoint, set_clientsGeneratePoint);
		L.RegVar("fxAllScreenRoot", get_fxAllScreenRoot, set_fxAllScreenRoot);
		L.RegVar("modeFxScreenRoot", get_modeFxScreenRoot, set_modeFxScreenRoot);
		L.RegVar("MoveOutTransform", get_MoveOutTransform, set_MoveOutTransform);
		L.RegVar("MoveInTransform", get_MoveInTransform, set_MoveInTransform);
		L.RegVar("aniTrashCan", get_aniTrashCan, set_aniTrashCan);
		// Passing null as the setter makes the name read-only from Lua. This applies to ComboTime
		// and to every other RegVar line here whose third argument is null.
		L.RegVar("ComboTime", get_ComboTime, null);
		L.RegVar("GuestMoveSpeed", get_GuestMoveSpeed, null);
		L.RegVar("KitchensMakingTime", get_KitchensMakingTime, null);
		L.RegVar("ForbidGoBad", get_ForbidGoBad, null);
		L.RegVar("MainUI", get_MainUI, null);
		L.RegVar("GetInfoTypeImagePosition", get_GetInfoTypeImagePosition, null);
		L.RegVar("GetUIComboEffectPosition", get_GetUIComboEffectPosition, null);
		L.RegVar("ComboCount", get_ComboCount, null);
		// PropFreezing is the only member in this group of mostly read-only properties that also
		// has a setter, so scripts can switch it with a boolean.
		L.RegVar("PropFreezing", get_PropFreezing, set_PropFreezing);
		L.RegVar("FreezingLeaveTime", get_FreezingLeaveTime, null);
		L.RegVar("GetAddTime", get_GetAddTime, null);
		L.RegVar("GetSatisfaction", get_GetSatisfaction, null);
		L.RegVar("GetBattle", get_GetBattle, null);
		// MoveOutAll is an event. Its getter returns a placeholder EventObject, and its setter
		// accepts only EventObject values carrying an add or remove operation plus a handler.
		L.RegVar("MoveOutAll", get_MoveOutAll, set_MoveOutAll);
		// Closes the class block opened by BeginClass, balancing that call.
		L.EndClass();
	}

	/// <summary>
	/// MonoPInvokeCallback marks a static method that native Lua code calls through a LuaCSFunction
	/// pointer. Ahead-of-time compiled builds need it to produce a callable entry point, and every
	/// callback in this class carries it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int ResetPreSettle(System.IntPtr L)
	{
		// The work sits inside try so that any exception is converted into a Lua error instead of
		// unwinding through native Lua frames. This covers both a failed argument check and a
		// failure inside the panel method.
		try
		{
			// CheckArgsCount raises a Lua error unless the stack holds exactly one value. That
			// value is the panel, passed as self when Lua uses colon syntax such as
			// panel:ResetPreSettle().
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises a Lua error unless slot 1 holds a KitchensPanelNew, so the panel
			// method is never called on a wrong value.
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			obj.ResetPreSettle();
			// The return value is the number of results left on the Lua stack. It is zero here
			// because ResetPreSettle returns nothing.
			return 0;
		}
		catch(System.Exception e)
		{
			// toluaL_exception raises the caught exception as a Lua error, and its return value
			// becomes this callback's result.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int ExcuteMoveOutAll(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			// The bool from ExcuteMoveOutAll goes back to Lua as a Lua boolean.
			bool o = obj.ExcuteMoveOutAll();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// One result is reported, matching the single boolean just pushed.
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int ShowMainUICombo(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			// ShowMainUICombo takes nothing beyond self. An extra argument from Lua, even a
			// trailing nil, fails the count check above before this call runs.
			obj.ShowMainUICombo();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int StartThisSituation(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			// StartThisSituation also takes only self, so the wrapper adds nothing but the self
			// check and error handling.
			obj.StartThisSituation();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int CreateCelientSuccess(System.IntPtr L)
	{
		try
		{
			// Three slots are required: self, a number for the int argument, and a client object.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			// luaL_checknumber raises a Lua error when slot 2 is not a number or a numeric string,
			// and returns a double. The cast to int drops any fraction toward zero, so 2.9 becomes
			// 2 and -1.5 becomes -1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// Slot 3 must convert to the IClient interface. Otherwise CheckObject raises an error
			// before CreateCelientSuccess is called.
			Assets.Scripts.kitchensPanelNew.Interface.IClient arg1 = (Assets.Scripts.kitchensPanelNew.Interface.IClient)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanelNew.Interface.IClient>(L, 3);
			obj.CreateCelientSuccess(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int CheckLastOneReadyLeave(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			// CheckLastOneReadyLeave takes only self and returns nothing, so no result is pushed.
			obj.CheckLastOneReadyLeave();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int DeleteCelientItem(System.IntPtr L)
	{
		try
		{
			// DeleteCelientItem takes three ints after self, in slots 2, 3 and 4. They are passed
			// on in that same order.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// Each of the three numbers is truncated separately, so a call with (1.5, 2.5, 3.5)
			// reaches the panel as (1, 2, 3).
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.DeleteCelientItem(arg0, arg1, arg2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int MoveAllClient(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			// MoveAllClient and MoveAllClientComplete below are separate Lua entry points. This
			// wrapper does not call one from the other; any ordering between them is up to the
			// calling script.
			obj.MoveAllClient();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int MoveAllClientComplete(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			obj.MoveAllClientComplete();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int GameAims(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			// GameAims takes only self and pushes nothing back.
			obj.GameAims();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int SetGuestTypeDic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			// CheckString reads slot 2 as the string argument and raises a Lua error when it
			// cannot.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.SetGuestTypeDic(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int GetGainFood(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The argument is truncated before the call, so passing 3.7 asks GetGainFood about 3.
			// The int result is pushed as a Lua integer.
			int o = obj.GetGainFood(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int GetGainFoodComboAdd(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			// GetGainFoodComboAdd needs no argument besides self and returns an int to Lua.
			int o = obj.GetGainFoodComboAdd();
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int GetGainTip(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// GetGainTip follows the same shape as GetGainFood: one truncated int in and one Lua
			// integer out.
			int o = obj.GetGainTip(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int SetGainCount(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// SetGainCount receives the numbers from slots 2 and 3 as its first and second int, in
			// that order.
			obj.SetGainCount(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int SetCompleteCount(System.IntPtr L)
	{
		try
		{
			// SetCompleteCount has two C# overloads, so instead of a fixed arity check the wrapper
			// reads the stack size and branches on it.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Two slots means self plus one number, which selects the overload taking a single
			// float.
			if (count == 2)
			{
				Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
				// The Lua number is narrowed from double to float, so a value such as 0.1 arrives
				// as the nearest float rather than exactly.
				float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				bool o = obj.SetCompleteCount(arg0);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 3)
			{
				// Three slots select the overload taking an int and then a float. Slot 2 is
				// truncated and slot 3 narrowed, so (5.8, 2.5) arrives as (5, 2.5f).
				Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				bool o = obj.SetCompleteCount(arg0, arg1);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			// Any other count, such as self alone, ends here with a Lua error naming the method.
			// luaL_throw raises it, and its value is returned only to keep the int signature.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Assets.Scripts.kitchensPanel.KitchensPanelNew.SetCompleteCount");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int SetSatisfaction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// SetSatisfaction receives the truncated int from slot 2 and returns nothing.
			obj.SetSatisfaction(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int CleanSpecialNum(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			// Slot 2 must hold a CoreEvent<int> object. CleanSpecialNum receives that event object
			// itself, not a number taken from it.
			Assets.Scripts.Event.CoreEvent<int> arg0 = (Assets.Scripts.Event.CoreEvent<int>)LuaInterface.ToLua.CheckObject<Assets.Scripts.Event.CoreEvent<int>>(L, 2);
			obj.CleanSpecialNum(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int SetUseCombos(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// SetUseCombos gets one truncated int and returns nothing.
			obj.SetUseCombos(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int SetUseProps(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// CheckDelegate converts slot 3 into a System.Action for SetUseProps, and raises a Lua
			// error when the value cannot be turned into one.
			System.Action arg1 = (System.Action)LuaInterface.ToLua.CheckDelegate<System.Action>(L, 3);
			obj.SetUseProps(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int giveClientFoodSuccess(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			// giveClientFoodSuccess takes a string and then an int, and its bool result is pushed
			// back for the script to test.
			bool o = obj.giveClientFoodSuccess(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int ProductFlyToClientFoodAnim(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			// Slot 2 must be a Transform. ToVector3 reads slot 3 into a Vector3 struct, so the
			// panel gets its own value, not a link to the Lua vector.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			UnityEngine.Vector3 arg1 = LuaInterface.ToLua.ToVector3(L, 3);
			obj.ProductFlyToClientFoodAnim(arg0, arg1);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int giveClientFood(System.IntPtr L)
	{
		try
		{
			// Both giveClientFood overloads take three arguments after self, so count alone cannot
			// choose between them. The Lua types in slots 2 to 4 decide.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// CheckTypes tests slots 2, 3 and 4 against int, string and int without raising
			// errors. This form is tried first, so a call like panel:giveClientFood(1, 'x', 2)
			// lands here.
			if (count == 4 && LuaInterface.TypeChecker.CheckTypes<int, string, int>(L, 2))
			{
				Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
				// The types were already tested, so the unchecked readers lua_tonumber and
				// ToString are enough. The number is still truncated to int.
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				string arg1 = LuaInterface.ToLua.ToString(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				bool o = obj.giveClientFood(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<string, int, Assets.Scripts.kitchensPanelNew.Interface.IClient>(L, 2))
			{
				// The second form takes a string, an int and an IClient, for example
				// panel:giveClientFood('x', 2, client).
				Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				// ToObject does no type check of its own. The earlier CheckTypes test on slot 4 is
				// what makes this cast to IClient expected to succeed.
				Assets.Scripts.kitchensPanelNew.Interface.IClient arg2 = (Assets.Scripts.kitchensPanelNew.Interface.IClient)LuaInterface.ToLua.ToObject(L, 4);
				bool o = obj.giveClientFood(arg0, arg1, arg2);
				LuaInterface.LuaDLL.lua_pushboolean(L, o);
				return 1;
			}
			// Four slots whose types match neither form, or any other count, reach this error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Assets.Scripts.kitchensPanel.KitchensPanelNew.giveClientFood");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int PlayAllClientHate(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			obj.PlayAllClientHate();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int GiveClientFood(System.IntPtr L)
	{
		try
		{
			// The GiveClientFood overloads differ in argument count, so the count picks the form.
			// The checking readers inside each branch then enforce the types.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Three slots means two ints after self.
			if (count == 3)
			{
				Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
				int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.GiveClientFood(arg0, arg1);
				return 0;
			}
			else if (count == 5)
			{
				// Five slots means a string followed by three ints. A call with four slots matches
				// neither branch and falls through to the error below.
				Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
				string arg0 = LuaInterface.ToLua.CheckString(L, 2);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
				int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.GiveClientFood(arg0, arg1, arg2, arg3);
				return 0;
			}
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Assets.Scripts.kitchensPanel.KitchensPanelNew.GiveClientFood");
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int ChangeNeedFood2Anything(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// ChangeNeedFood2Anything receives one truncated int and returns nothing.
			obj.ChangeNeedFood2Anything(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int LoadSprIcon(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Sprite is a sealed Unity type, so the result goes back through PushSealed rather
			// than the general Push.
			UnityEngine.Sprite o = obj.LoadSprIcon(arg0);
			LuaInterface.ToLua.PushSealed(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int LoadTextureIcon(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Texture is not sealed, so the general Push is used, which accounts for the runtime
			// type of the returned object.
			UnityEngine.Texture o = obj.LoadTextureIcon(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int LoadFrozenAllEffect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The float taken from slot 2 is narrowed from the Lua double before
			// LoadFrozenAllEffect receives it.
			obj.LoadFrozenAllEffect(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int StopTimeShow(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// StopTimeShow also takes one narrowed float and returns nothing.
			obj.StopTimeShow(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int PlayFxMusic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			// PlayFxMusic and CloseFxMusic are exposed separately, and neither wrapper checks the
			// other's state.
			obj.PlayFxMusic();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int CloseFxMusic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			obj.CloseFxMusic();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int CheckModelStart(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			// The bool from CheckModelStart is pushed back as a Lua boolean.
			bool o = obj.CheckModelStart();
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int ChangeGameTime(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// ChangeGameTime receives the truncated int from slot 2.
			obj.ChangeGameTime(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int ExcuteSkill(System.IntPtr L)
	{
		try
		{
			// ExcuteSkill needs exactly four slots: self and three numbers.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			// The three truncated ints are passed on in slot order, 2 then 3 then 4.
			obj.ExcuteSkill(arg0, arg1, arg2);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int GetToolTypeLv(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// GetToolTypeLv takes a string key and returns an int that reaches Lua as an integer.
			int o = obj.GetToolTypeLv(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int GetRealMaterialByID(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			Class_material o = obj.GetRealMaterialByID(arg0);
			// Class_material is a plain C# object, so it is pushed with PushObject rather than the
			// Unity-object path.
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int CheckUnlock(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// CheckUnlock maps a string to a bool.
			bool o = obj.CheckUnlock(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int CheckToolsPlayed(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// CheckToolsPlayed has the same string-in, bool-out shape as CheckUnlock.
			bool o = obj.CheckToolsPlayed(arg0);
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int DoToolsUnlockPlay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			// DoToolsUnlockPlay takes only self.
			obj.DoToolsUnlockPlay();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int OnRegisterToolPlay(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			// Slot 2 must convert to the IData interface, and the panel receives that object as
			// passed.
			Assets.Scripts.GameServer.Interface.IData arg0 = (Assets.Scripts.GameServer.Interface.IData)LuaInterface.ToLua.CheckObject<Assets.Scripts.GameServer.Interface.IData>(L, 2);
			obj.OnRegisterToolPlay(arg0);
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int DoUpgradePlayer(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			// DoUpgradePlayer takes only self and pushes nothing.
			obj.DoUpgradePlayer();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int CountNowCanServerClientNum(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// CountNowCanServerClientNum takes one truncated int and returns an int to Lua.
			int o = obj.CountNowCanServerClientNum(arg0);
			LuaInterface.LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int UpdateDownSpeed(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject<Assets.Scripts.kitchensPanel.KitchensPanelNew>(L, 1);
			// UpdateDownSpeed takes only self.
			obj.UpdateDownSpeed();
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of CheckObject, so either operand may be any userdata. A
			// value that is not a UnityEngine.Object makes the cast throw, and the catch reports
			// it as a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// This uses UnityEngine.Object's == operator, which treats a destroyed object as equal
			// to null rather than comparing references alone.
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_levelId(System.IntPtr L)
	{
		// o is declared outside try so the catch can pass it to toluaL_exception along with a
		// message naming the field.
		object o = null;

		try
		{
			// Getters read self with ToObject, not CheckObject. A nil or wrong-typed self is not
			// rejected up front; the cast or the field access then throws, and the catch reports
			// it.
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			int ret = obj.levelId;
			// levelId is an int and goes back as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			// The message names levelId and is passed with o, so a failure on a nil panel can be
			// reported in terms of the field Lua tried to index.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index levelId on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_goBadCdTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			System.Collections.Generic.List<System.Int32> ret = obj.goBadCdTime;
			// goBadCdTime is a List<int>. It is pushed with PushSealed, the same path used for the
			// other generic lists on this class.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index goBadCdTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_taskData(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			Class_task ret = obj.taskData;
			// taskData is a Class_task and is pushed with PushObject, like other plain C# objects.
			LuaInterface.ToLua.PushObject(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index taskData on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_startTimePoint(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			float ret = obj.startTimePoint;
			// startTimePoint is a float widened to a Lua double, so its value reaches Lua exactly.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index startTimePoint on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_initFood(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			System.Collections.Generic.List<UnityEngine.GameObject> ret = obj.initFood;
			// initFood is a list of GameObjects, pushed as a list object rather than a Lua table.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index initFood on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_clientsRoots(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			UnityEngine.Transform ret = obj.clientsRoots;
			// clientsRoots is a Transform, so the general Push is used, which handles Unity
			// objects.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index clientsRoots on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_clientsGeneratePoint(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			System.Collections.Generic.List<UnityEngine.Transform> ret = obj.clientsGeneratePoint;
			// clientsGeneratePoint is a list of Transforms, handed to Lua as a list object.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index clientsGeneratePoint on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_fxAllScreenRoot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			UnityEngine.Transform ret = obj.fxAllScreenRoot;
			// fxAllScreenRoot is a Transform read the same way as clientsRoots.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fxAllScreenRoot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_modeFxScreenRoot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			UnityEngine.Transform ret = obj.modeFxScreenRoot;
			// modeFxScreenRoot is another Transform returned through Push.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index modeFxScreenRoot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_MoveOutTransform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			UnityEngine.Transform ret = obj.MoveOutTransform;
			// MoveOutTransform is a Transform; MoveInTransform below follows the same path.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveOutTransform on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_MoveInTransform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			UnityEngine.Transform ret = obj.MoveInTransform;
			// MoveInTransform is read and pushed exactly like MoveOutTransform.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveInTransform on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_aniTrashCan(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			UnityEngine.Animation ret = obj.aniTrashCan;
			// Animation is a sealed Unity type, so PushSealed is used.
			LuaInterface.ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index aniTrashCan on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_ComboTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			float ret = obj.ComboTime;
			// ComboTime is a float with no setter, so Lua can only read it.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ComboTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_GuestMoveSpeed(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			int ret = obj.GuestMoveSpeed;
			// GuestMoveSpeed is an int and is read-only from Lua.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index GuestMoveSpeed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_KitchensMakingTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			float ret = obj.KitchensMakingTime;
			// KitchensMakingTime is a float, widened to a Lua number.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index KitchensMakingTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_ForbidGoBad(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			bool ret = obj.ForbidGoBad;
			// ForbidGoBad reaches Lua as a boolean and has no setter.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ForbidGoBad on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_MainUI(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			Assets.Scripts.kitchensPanel.KitchensMainUI ret = obj.MainUI;
			// MainUI returns the KitchensMainUI component through Push. Lua gets that component
			// object, not a snapshot of its state.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MainUI on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_GetInfoTypeImagePosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			UnityEngine.Vector3 ret = obj.GetInfoTypeImagePosition;
			// The Vector3 is a struct, so Lua receives a copy of it. With no setter registered, a
			// Lua change to the vector never reaches the panel.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index GetInfoTypeImagePosition on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_GetUIComboEffectPosition(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			UnityEngine.Vector3 ret = obj.GetUIComboEffectPosition;
			// GetUIComboEffectPosition is another read-only Vector3 returned by value.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index GetUIComboEffectPosition on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_ComboCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			int ret = obj.ComboCount;
			// ComboCount is an int readable from Lua but not assignable.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index ComboCount on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_PropFreezing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			bool ret = obj.PropFreezing;
			// PropFreezing is read as a bool here; set_PropFreezing below is its setter.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PropFreezing on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_FreezingLeaveTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			float ret = obj.FreezingLeaveTime;
			// FreezingLeaveTime is a float with no setter.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index FreezingLeaveTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_GetAddTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			int ret = obj.GetAddTime;
			// GetAddTime is a read-only int property, even though its name reads like a method.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index GetAddTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_GetSatisfaction(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			int ret = obj.GetSatisfaction;
			// GetSatisfaction is a read-only int property.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index GetSatisfaction on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_GetBattle(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			float ret = obj.GetBattle;
			// GetBattle is a read-only float, widened to a Lua number.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index GetBattle on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int get_MoveOutAll(System.IntPtr L)
	{
		// The getter never reads the event or the panel. It returns a fresh EventObject for
		// System.Action with no handler, which is why there is no try block and no self check.
		LuaInterface.ToLua.Push(L, new LuaInterface.EventObject(typeof(System.Action)));
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_levelId(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The new value comes from slot 2 and is truncated to int, so assigning 7.9 stores 7.
			obj.levelId = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index levelId on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_goBadCdTime(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			// CheckObject with an explicit type requires slot 2 to convert to List<int>, and
			// raises a Lua error otherwise.
			System.Collections.Generic.List<System.Int32> arg0 = (System.Collections.Generic.List<System.Int32>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<System.Int32>));
			obj.goBadCdTime = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index goBadCdTime on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_taskData(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			Class_task arg0 = (Class_task)LuaInterface.ToLua.CheckObject<Class_task>(L, 2);
			// taskData is replaced with the Class_task from slot 2.
			obj.taskData = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index taskData on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_startTimePoint(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The assigned Lua number is narrowed to float before it is stored in startTimePoint.
			obj.startTimePoint = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index startTimePoint on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_initFood(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			System.Collections.Generic.List<UnityEngine.GameObject> arg0 = (System.Collections.Generic.List<UnityEngine.GameObject>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.GameObject>));
			// initFood is replaced with the list taken from slot 2, which must be a
			// List<GameObject>.
			obj.initFood = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index initFood on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_clientsRoots(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			// Slot 2 must be a Transform, which replaces clientsRoots.
			obj.clientsRoots = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index clientsRoots on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_clientsGeneratePoint(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			System.Collections.Generic.List<UnityEngine.Transform> arg0 = (System.Collections.Generic.List<UnityEngine.Transform>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Transform>));
			// clientsGeneratePoint takes a whole new List<Transform>, not single elements.
			obj.clientsGeneratePoint = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index clientsGeneratePoint on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_fxAllScreenRoot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			// fxAllScreenRoot is reassigned from the Transform in slot 2.
			obj.fxAllScreenRoot = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index fxAllScreenRoot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_modeFxScreenRoot(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			// modeFxScreenRoot is reassigned the same way.
			obj.modeFxScreenRoot = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index modeFxScreenRoot on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_MoveOutTransform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			// MoveOutTransform takes the Transform in slot 2.
			obj.MoveOutTransform = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveOutTransform on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_MoveInTransform(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaInterface.ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			// MoveInTransform takes the Transform in slot 2, mirroring its counterpart above.
			obj.MoveInTransform = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index MoveInTransform on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_aniTrashCan(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			UnityEngine.Animation arg0 = (UnityEngine.Animation)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.Animation));
			// Slot 2 is checked against the Animation type before aniTrashCan is replaced.
			obj.aniTrashCan = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index aniTrashCan on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_PropFreezing(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)o;
			// luaL_checkboolean reads slot 2 as the new value and raises a Lua error when it is
			// not a boolean.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.PropFreezing = arg0;
			return 0;
		}
		catch(System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index PropFreezing on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof (LuaInterface.LuaCSFunction))]
	static int set_MoveOutAll(System.IntPtr L)
	{
		try
		{
			// op stays null unless slot 2 is userdata. In every other case the method raises an
			// error before op is used.
			LuaInterface.EventObject op = null;
			// Unlike the field setters, this one checks self with CheckObject and the expected
			// type, so a wrong or missing panel fails here.
			Assets.Scripts.kitchensPanel.KitchensPanelNew obj = (Assets.Scripts.kitchensPanel.KitchensPanelNew)LuaInterface.ToLua.CheckObject(L, 1, typeof(Assets.Scripts.kitchensPanel.KitchensPanelNew));
			// Assigning a plain Lua function or another non-userdata value is rejected. Only
			// userdata passes, and that userdata is expected to be an EventObject.
			if(LuaInterface.LuaDLL.lua_isuserdata(L, 2)!=0)
			{
				// Userdata that is not an EventObject makes this cast throw, and the catch turns
				// it into a Lua error.
				op=(LuaInterface.EventObject)LuaInterface.ToLua.ToObject(L,2);
			}
			else
			{
				// The error text explains that the event can only be changed by adding or removing
				// handlers, not by direct assignment.
				return LuaInterface.LuaDLL.luaL_throw(L, "The event 'Assets.Scripts.kitchensPanel.KitchensPanelNew.MoveOutAll' can only appear on the left hand side of += or -= when used outside of the type 'Assets.Scripts.kitchensPanel.KitchensPanelNew'");
			}
			// EventOp.Add subscribes the carried handler and EventOp.Sub removes it. Any other op
			// leaves the event untouched and still returns normally.
			if(op.op==LuaInterface.EventOp.Add)
			{
				// op.func is cast to System.Action, the event's delegate type. A handler of
				// another delegate type throws here and is reported through the catch.
				System.Action ev=(System.Action)op.func;
				obj.MoveOutAll+=ev;
			}
			else if(op.op==LuaInterface.EventOp.Sub)
			{
				// Removal uses the same cast, so a handler must be passed as an Action to be taken
				// off the event.
				System.Action ev=(System.Action)op.func;
				obj.MoveOutAll-=ev;
			}
			// An event change produces no Lua results.
			return 0;
		}
		catch(System.Exception e)
		{
			// This catch uses the two-argument form because self was checked with CheckObject, so
			// there is no unchecked o to report.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
