/*
 * Exposes a level-manager component to Lua scripts through the ToLua binding layer, covering its
 * methods, its readable and writable properties and two events. Register must run once against a
 * LuaState; it maps each Lua-visible name to one of the static callbacks below. Each callback
 * receives the raw Lua state, reads its arguments from the Lua stack (for colon calls the instance
 * sits at index 1), calls the matching C# member, pushes any result and returns how many values it
 * pushed. Exceptions are caught and turned into Lua errors for the calling script. Events use a
 * getter and setter pair: the getter hands Lua an EventObject placeholder, and the setter applies
 * an add or remove carried by that object.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static members and keeps no state between calls, so every callback takes its target
/// object from the Lua stack each time it runs.
/// </summary>
public class Assets_Scripts_FrameWork_Managers_GameLevelManagerNewWrap
{
    /// <summary>
    /// Scripts cannot reach this type until this runs. BeginClass and EndClass bracket the
    /// registrations, so each RegFunction and RegVar between them is added to this class's Lua
    /// table. Adding a member means writing a callback below and registering it here; otherwise Lua
    /// never sees it.
    /// </summary>
    public static void Register(LuaState L)
    {
        // The second type names the base class, so members registered for the generic base stay
        // reachable from Lua through instances of this class when they are not found on it
        // directly.
        L.BeginClass(typeof(Assets.Scripts.FrameWork.Managers.GameLevelManagerNew), typeof(UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>));
        L.RegFunction("AddClientInfoToEnd", AddClientInfoToEnd);
        L.RegFunction("GetClientByIndex", GetClientByIndex);
        L.RegFunction("GetWaitTimeByIndex", GetWaitTimeByIndex);
        L.RegFunction("ExcuteUsePropCarryGame", ExcuteUsePropCarryGame);
        L.RegFunction("ExcuteEndGame", ExcuteEndGame);
        L.RegFunction("PreSettel", PreSettel);
        L.RegFunction("AddOrderInfo", AddOrderInfo);
        L.RegFunction("AddUseCombos", AddUseCombos);
        L.RegFunction("AddUseProps", AddUseProps);
        L.RegFunction("ClearUseSpeProp", ClearUseSpeProp);
        L.RegFunction("AddUseFoods", AddUseFoods);
        L.RegFunction("AddUseCustomer", AddUseCustomer);
        L.RegFunction("CheckItemUnlock", CheckItemUnlock);
        L.RegFunction("SetNoBroken", SetNoBroken);
        L.RegFunction("SetNoCD", SetNoCD);
        L.RegFunction("SetPauseClientProgress", SetPauseClientProgress);
        L.RegFunction("PauseGameProgress", PauseGameProgress);
        L.RegFunction("Clear", Clear);
        L.RegFunction("PlayGame", PlayGame);
        L.RegFunction("ResetPlayGame", ResetPlayGame);
        L.RegFunction("PlaygameLevel", PlaygameLevel);
        L.RegFunction("DirectPlayGameLevel", DirectPlayGameLevel);
        L.RegFunction("TestPlayGameLevel", TestPlayGameLevel);
        L.RegFunction("ShowKitchens", ShowKitchens);
        L.RegFunction("GetRandNum", GetRandNum);
        L.RegFunction("GetRandomByOneToHundred", GetRandomByOneToHundred);
        L.RegFunction("DoTaskFinish", DoTaskFinish);
        L.RegFunction("AddClient", AddClient);
        // __eq is the Lua metamethod behind ==, so comparisons between two wrapped instances go
        // through op_Equality below.
        L.RegFunction("__eq", op_Equality);
        // __tostring backs Lua's tostring and print for instances and uses the shared ToLua helper
        // rather than a callback in this class.
        L.RegFunction("__tostring", ToLua.op_ToString);
        // Each RegVar pairs a getter with a setter. Lua code indexes the member by the string
        // given here, so renaming the string breaks every script that uses the old name.
        L.RegVar("taskData", get_taskData, set_taskData);
        L.RegVar("totalGameCount", get_totalGameCount, set_totalGameCount);
        L.RegVar("isShowAD", get_isShowAD, set_isShowAD);
        // A null setter makes the member read-only from Lua: an assignment such as mgr.LevelId = 3
        // is not forwarded to C#. The same applies to every other entry below that passes null.
        L.RegVar("GetClientInfoNum", get_GetClientInfoNum, null);
        L.RegVar("KitchensType", get_KitchensType, null);
        L.RegVar("ChallengeType", get_ChallengeType, null);
        L.RegVar("StandardTimeScale", get_StandardTimeScale, null);
        L.RegVar("ChangeTypeStartStatus", get_ChangeTypeStartStatus, set_ChangeTypeStartStatus);
        L.RegVar("IsPartyMode", get_IsPartyMode, null);
        L.RegVar("NeedPlayClickEffect", get_NeedPlayClickEffect, null);
        L.RegVar("IsClearMode", get_IsClearMode, null);
        L.RegVar("IsCorpseMode", get_IsCorpseMode, null);
        L.RegVar("SettleStatus", get_SettleStatus, null);
        L.RegVar("OrderStateList", get_OrderStateList, null);
        L.RegVar("UsePropList", get_UsePropList, null);
        L.RegVar("UseSpePropList", get_UseSpePropList, null);
        L.RegVar("UseFoodList", get_UseFoodList, null);
        L.RegVar("UseCustomerList", get_UseCustomerList, null);
        L.RegVar("UseComboInfoList", get_UseComboInfoList, null);
        L.RegVar("PauseProgress", get_PauseProgress, null);
        L.RegVar("GameProgressPause", get_GameProgressPause, null);
        L.RegVar("UseNoBroken", get_UseNoBroken, null);
        L.RegVar("UseNoCD", get_UseNoCD, null);
        L.RegVar("UseAddition", get_UseAddition, null);
        L.RegVar("PreData", get_PreData, null);
        L.RegVar("LevelId", get_LevelId, null);
        L.RegVar("UpLevelId", get_UpLevelId, set_UpLevelId);
        L.RegVar("ChapterID", get_ChapterID, null);
        L.RegVar("IsSider", get_IsSider, null);
        L.RegVar("IsSpecial", get_IsSpecial, null);
        L.RegVar("IsChallenge", get_IsChallenge, set_IsChallenge);
        L.RegVar("PosId", get_PosId, null);
        L.RegVar("TaskType", get_TaskType, null);
        L.RegVar("TaskLevelStr", get_TaskLevelStr, null);
        L.RegVar("IsSettle", get_IsSettle, set_IsSettle);
        // UsePropCarryGame and EndGame are events rather than values. Their getter and setter
        // support a Lua expression of the form obj.EndGame = obj.EndGame + fn, and the delegate
        // itself is never exposed.
        L.RegVar("UsePropCarryGame", get_UsePropCarryGame, set_UsePropCarryGame);
        L.RegVar("EndGame", get_EndGame, set_EndGame);
        L.EndClass();
    }

    /// <summary>
    /// The attribute lets native Lua call this static method as a callback in ahead-of-time builds
    /// such as IL2CPP. The overload is chosen by argument count alone. With
    /// obj:AddClientInfoToEnd() the stack holds only the instance, so count is 1. With
    /// obj:AddClientInfoToEnd(5) it holds two values and the int overload runs. Returning 1 tells
    /// Lua that one result, the ClientInfoClass, was pushed.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddClientInfoToEnd(System.IntPtr L)
    {
        try
        {
            // lua_gettop gives the number of values on the stack, and that number includes the
            // instance for colon calls.
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
                Assets.Scripts.FrameWork.Managers.ClientInfoClass o = obj.AddClientInfoToEnd();
                ToLua.PushObject(L, o);
                return 1;
            }
            else if (count == 2)
            {
                Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
                // luaL_checknumber raises a Lua error for a non-number. The cast then truncates
                // toward zero, so 2.9 becomes 2 and -1.5 becomes -1.
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                Assets.Scripts.FrameWork.Managers.ClientInfoClass o = obj.AddClientInfoToEnd(arg0);
                ToLua.PushObject(L, o);
                return 1;
            }
            else
            {
                // Any other count ends here with a Lua error that names the method. For example, a
                // dot call with no arguments gives count 0, and three or more values also land
                // here.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Assets.Scripts.FrameWork.Managers.GameLevelManagerNew.AddClientInfoToEnd");
            }
        }
        catch (Exception e)
        {
            // Exceptions thrown by the manager or by the argument checks are turned into a Lua
            // error here, so the script sees the failure as an ordinary Lua error.
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Requires exactly the instance plus one index. CheckArgsCount reports any other count as a
    /// Lua error before anything else is read. The index is only truncated and is then passed on as
    /// it is, so any range limit is up to GetClientByIndex itself.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetClientByIndex(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            Assets.Scripts.FrameWork.Managers.ClientInfoClass o = obj.GetClientByIndex(arg0);
            ToLua.PushObject(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Same shape as GetClientByIndex, but the result is a float. lua_pushnumber hands it to Lua as
    /// a plain number, so 1.5 arrives as 1.5.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetWaitTimeByIndex(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            float o = obj.GetWaitTimeByIndex(arg0);
            LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes only the instance and returns 0, so a Lua call yields no values. Subscribing to the
    /// UsePropCarryGame event is a separate path that goes through set_UsePropCarryGame.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ExcuteUsePropCarryGame(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            obj.ExcuteUsePropCarryGame();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes only the instance and returns nothing to Lua. Subscribers of the EndGame event are
    /// attached through set_EndGame, not through this call.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ExcuteEndGame(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            obj.ExcuteEndGame();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes the instance plus one boolean. ToLua's luaL_checkboolean checks the Lua type, so nil
    /// or a number at slot 2 raises an error instead of being read as false.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int PreSettel(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.PreSettel(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Needs three stack slots: the instance, a string and a list.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddOrderInfo(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            string arg0 = ToLua.CheckString(L, 2);
            // The list is checked against the exact List<string> type, so it must be a wrapped C#
            // List<string>. A value of another type raises an error.
            System.Collections.Generic.List<string> arg1 = (System.Collections.Generic.List<string>)ToLua.CheckObject(L, 3, typeof(System.Collections.Generic.List<string>));
            obj.AddOrderInfo(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Two numeric arguments after the instance, each truncated on its own, so
    /// obj:AddUseCombos(3.7, 1) passes 3 and 1.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddUseCombos(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
            obj.AddUseCombos(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Three overloads are chosen by count. Three slots call (int, int), four add a boolean, and
    /// five add a boolean and a callback. Only the count is used, so a wrong type in some slot is
    /// caught by that slot's check and no other overload is tried. For example, obj:AddUseProps(7,
    /// 2, true) has count 4 and reaches the three-parameter overload.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddUseProps(System.IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
                obj.AddUseProps(arg0, arg1);
                return 0;
            }
            else if (count == 4)
            {
                Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
                // The boolean sits at slot 4 because slot 1 is the instance and slots 2 and 3
                // carry the two ints.
                bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
                obj.AddUseProps(arg0, arg1, arg2);
                return 0;
            }
            else if (count == 5)
            {
                Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
                bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
                // CheckDelegate turns the Lua function at slot 5 into a System.Action, which the
                // manager can invoke later from C#.
                System.Action arg3 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 5);
                obj.AddUseProps(arg0, arg1, arg2, arg3);
                return 0;
            }
            else
            {
                // Counts below 3 or above 5, including a call that leaves out the instance, end
                // here.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Assets.Scripts.FrameWork.Managers.GameLevelManagerNew.AddUseProps");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Instance only, with no arguments and no results returned to Lua.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ClearUseSpeProp(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            obj.ClearUseSpeProp();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Same two-int shape as AddUseCombos. Both values are truncated before the manager sees them.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddUseFoods(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
            obj.AddUseFoods(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Same two-int shape as AddUseFoods. A non-number in either slot raises a Lua error before the
    /// manager is called.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddUseCustomer(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 3);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
            obj.AddUseCustomer(arg0, arg1);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes one truncated int and returns the manager's answer as a Lua boolean, so scripts can
    /// test it directly in an if without comparing to a number.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int CheckItemUnlock(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            bool o = obj.CheckItemUnlock(arg0);
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes one boolean. The rules at slot 2 are the same as for PreSettel, so nil is rejected
    /// rather than treated as false.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int SetNoBroken(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SetNoBroken(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Same single-boolean shape as SetNoBroken. Whatever the manager does with the flag can be
    /// read back through the UseNoCD getter.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int SetNoCD(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SetNoCD(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Single-boolean toggle. The argument is passed straight through, and Lua receives no result.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int SetPauseClientProgress(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.SetPauseClientProgress(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Single-boolean toggle like SetPauseClientProgress. The GameProgressPause getter is
    /// registered separately for reading the state back.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int PauseGameProgress(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.PauseGameProgress(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Instance only. What gets reset is decided entirely by the manager's Clear; this callback
    /// adds no checks of its own.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int Clear(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            obj.Clear();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Exactly four numbers after the instance, for five slots in all. Each is truncated
    /// separately, so obj:PlayGame(1.5, 2, 3, 4) passes 1 as the first argument.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int PlayGame(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 5);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
            int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
            int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
            obj.PlayGame(arg0, arg1, arg2, arg3);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Same five-slot layout and truncation as PlayGame, forwarded to ResetPlayGame.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ResetPlayGame(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 5);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
            int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
            int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
            obj.ResetPlayGame(arg0, arg1, arg2, arg3);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Two overloads chosen by count. With only the instance the parameterless version runs; with
    /// one extra value the DataGamelevelStart version runs. Any other count raises an error.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int PlaygameLevel(System.IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
                obj.PlaygameLevel();
                return 0;
            }
            else if (count == 2)
            {
                Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
                // CheckObject<T> requires slot 2 to be a wrapped DataGamelevelStart; a number or
                // table there raises a Lua error.
                Assets.Scripts.FrameWork.Managers.GameLevel.DataGamelevelStart arg0 = (Assets.Scripts.FrameWork.Managers.GameLevel.DataGamelevelStart)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevel.DataGamelevelStart>(L, 2);
                obj.PlaygameLevel(arg0);
                return 0;
            }
            else
            {
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Assets.Scripts.FrameWork.Managers.GameLevelManagerNew.PlaygameLevel");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int DirectPlayGameLevel(System.IntPtr L)
    {
        try
        {
            // Six slots: the instance, four ints and a DataGamelevelStart as the last argument.
            // CheckArgsCount rejects calls that leave out the data object.
            ToLua.CheckArgsCount(L, 6);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
            int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
            int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
            // The data object comes last, at slot 6, after the four truncated ints, matching the
            // order the C# overload expects.
            Assets.Scripts.FrameWork.Managers.GameLevel.DataGamelevelStart arg4 = (Assets.Scripts.FrameWork.Managers.GameLevel.DataGamelevelStart)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevel.DataGamelevelStart>(L, 6);
            obj.DirectPlayGameLevel(arg0, arg1, arg2, arg3, arg4);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes one truncated int after the instance and returns no values.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int TestPlayGameLevel(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.TestPlayGameLevel(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes one boolean after the instance and returns no values.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int ShowKitchens(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            System.Boolean arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.ShowKitchens(arg0);
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes a wrapped List&lt;int&gt; and pushes the int the manager returns. lua_pushinteger
    /// hands it to Lua as a number.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetRandNum(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            // The list is checked against the exact List<int> type, as AddOrderInfo does for
            // List<string>.
            System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<int>));
            int o = obj.GetRandNum(arg0);
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Instance only. The manager's int result is pushed, and 1 is returned so Lua receives it as a
    /// single value.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int GetRandomByOneToHundred(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            int o = obj.GetRandomByOneToHundred();
            LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Instance only, with no results. Any effect depends entirely on the manager's DoTaskFinish.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int DoTaskFinish(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
            obj.DoTaskFinish();
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Two overloads chosen by count. Three slots give (int, bool); four slots add a callback. For
    /// example, obj:AddClient(4, false, fn) has count 4 and converts fn into a System.Action.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    private static int AddClient(System.IntPtr L)
    {
        try
        {
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
                obj.AddClient(arg0, arg1);
                return 0;
            }
            else if (count == 4)
            {
                Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject<Assets.Scripts.FrameWork.Managers.GameLevelManagerNew>(L, 1);
                int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
                bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
                // The Lua function at slot 4 becomes a System.Action that C# can invoke after this
                // call returns.
                System.Action arg2 = (System.Action)ToLua.CheckDelegate<System.Action>(L, 4);
                obj.AddClient(arg0, arg1, arg2);
                return 0;
            }
            else
            {
                // Counts other than 3 or 4 raise an error that names AddClient.
                return LuaDLL.luaL_throw(L, "invalid arguments to method: Assets.Scripts.FrameWork.Managers.GameLevelManagerNew.AddClient");
            }
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Bound to __eq. ToObject does no type check, so a value that is not a UnityEngine.Object
    /// makes the cast throw, and the catch turns that into a Lua error. The comparison uses
    /// UnityEngine.Object's overloaded ==, which also treats a destroyed Unity object as equal to
    /// null.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int op_Equality(System.IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
            bool o = arg0 == arg1;
            LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// The getters below share one pattern. ToObject reads slot 1 without a type check. o is
    /// declared outside the try so the catch can pass it to toluaL_exception. If the Lua value was
    /// nil, o is null, the member access throws, and the error carries the "attempt to index ... on
    /// a nil value" message given here.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_taskData(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            // The cast to the manager type throws InvalidCastException when slot 1 holds some
            // other object, and that also ends in the catch below.
            Class_task ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).taskData;
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index taskData on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_totalGameCount(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            int ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).totalGameCount;
            // int results go out through lua_pushinteger and arrive in Lua as numbers.
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index totalGameCount on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_isShowAD(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            bool ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).isShowAD;
            // Booleans go out through lua_pushboolean, so Lua sees true or false rather than 1 or
            // 0.
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index isShowAD on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_GetClientInfoNum(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            // Read-only from Lua, because Register gives this member a null setter.
            int ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).GetClientInfoNum;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index GetClientInfoNum on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_KitchensType(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Assets.Scripts.kitchensPanelNew.EnumKitchensPanelType ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).KitchensType;
            // Enum values go out through ToLua.Push, which uses the enum's registered conversion
            // rather than pushing a raw integer directly.
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index KitchensType on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ChallengeType(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Assets.Scripts.kitchensPanelNew.EnumKitChensChallengeType ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).ChallengeType;
            ToLua.Push(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChallengeType on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_StandardTimeScale(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            float ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).StandardTimeScale;
            // StandardTimeScale is a float and goes out through lua_pushnumber, so fractional
            // values survive the trip to Lua.
            LuaDLL.lua_pushnumber(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index StandardTimeScale on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ChangeTypeStartStatus(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            bool ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).ChangeTypeStartStatus;
            // Readable here, and writable through set_ChangeTypeStartStatus, which requires a real
            // boolean.
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChangeTypeStartStatus on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_IsPartyMode(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            bool ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).IsPartyMode;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsPartyMode on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_NeedPlayClickEffect(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            bool ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).NeedPlayClickEffect;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index NeedPlayClickEffect on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_IsClearMode(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            bool ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).IsClearMode;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsClearMode on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_IsCorpseMode(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            bool ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).IsCorpseMode;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsCorpseMode on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_SettleStatus(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            bool ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).SettleStatus;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index SettleStatus on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_OrderStateList(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            System.Collections.Generic.List<Assets.Scripts.FrameWork.Managers.OrderStateInfo> ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).OrderStateList;
            // List members are pushed through PushSealed, so Lua receives a wrapped C# list rather
            // than a Lua table.
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index OrderStateList on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_UsePropList(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            System.Collections.Generic.List<Assets.Scripts.FrameWork.Managers.UseItemInfo> ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).UsePropList;
            // Same list pattern as OrderStateList. UsePropList and UseSpePropList share the
            // element type UseItemInfo but are read from separate members.
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index UsePropList on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_UseSpePropList(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            System.Collections.Generic.List<Assets.Scripts.FrameWork.Managers.UseItemInfo> ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).UseSpePropList;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index UseSpePropList on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_UseFoodList(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            System.Collections.Generic.List<Assets.Scripts.FrameWork.Managers.UseFoodInfo> ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).UseFoodList;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index UseFoodList on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_UseCustomerList(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            System.Collections.Generic.List<Assets.Scripts.FrameWork.Managers.UseCustomerInfo> ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).UseCustomerList;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index UseCustomerList on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_UseComboInfoList(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            System.Collections.Generic.List<Assets.Scripts.FrameWork.Managers.UseComboInfo> ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).UseComboInfoList;
            ToLua.PushSealed(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index UseComboInfoList on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_PauseProgress(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            bool ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).PauseProgress;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index PauseProgress on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_GameProgressPause(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            bool ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).GameProgressPause;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index GameProgressPause on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_UseNoBroken(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            bool ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).UseNoBroken;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index UseNoBroken on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_UseNoCD(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            bool ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).UseNoCD;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index UseNoCD on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_UseAddition(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            int ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).UseAddition;
            // UseAddition is an int and is pushed like the other int getters. It has no setter, so
            // Lua can only read it.
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index UseAddition on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_PreData(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Assets.Scripts.FrameWork.Managers.GameLevel.DataGamelevelStart ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).PreData;
            // The start data object is pushed with PushObject, the same way PlaygameLevel and
            // DirectPlayGameLevel receive one.
            ToLua.PushObject(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index PreData on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_LevelId(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            int ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).LevelId;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index LevelId on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_UpLevelId(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            int ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).UpLevelId;
            // UpLevelId can be read and written from Lua. Its setter truncates the incoming number
            // in the same way as set_totalGameCount.
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpLevelId on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_ChapterID(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            int ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).ChapterID;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChapterID on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_IsSider(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            bool ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).IsSider;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsSider on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_IsSpecial(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            bool ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).IsSpecial;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsSpecial on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_IsChallenge(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            bool ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).IsChallenge;
            // IsChallenge has both a getter and a setter, unlike the other flags near it, which
            // are read-only from Lua.
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsChallenge on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_PosId(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            int ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).PosId;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index PosId on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_TaskType(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            int ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).TaskType;
            LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index TaskType on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_TaskLevelStr(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            string ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).TaskLevelStr;
            // TaskLevelStr is the only string getter and goes out through lua_pushstring.
            LuaDLL.lua_pushstring(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index TaskLevelStr on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_IsSettle(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            bool ret = ((Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o).IsSettle;
            LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsSettle on a nil value");
        }
    }

    /// <summary>
    /// Does not read the instance. Every read returns a new EventObject for System.Action, which
    /// exists so a Lua expression such as obj.UsePropCarryGame + fn can build an add or remove
    /// request for set_UsePropCarryGame. Reading it never exposes the current subscribers.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_UsePropCarryGame(System.IntPtr L)
    {
        ToLua.Push(L, new EventObject(typeof(System.Action)));
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_EndGame(System.IntPtr L)
    {
        // Same placeholder as get_UsePropCarryGame, built for the EndGame event; the instance in
        // slot 1 is ignored.
        ToLua.Push(L, new EventObject(typeof(System.Action)));
        return 1;
    }

    /// <summary>
    /// The setters below mirror the getters: slot 1 is read with ToObject, and the new value at
    /// slot 2 is checked for its type before assignment. A nil instance leads to the same "attempt
    /// to index" error.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_taskData(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o;
            // CheckObject<Class_task> requires slot 2 to be a wrapped Class_task; other values
            // raise an error before the field is changed.
            Class_task arg0 = (Class_task)ToLua.CheckObject<Class_task>(L, 2);
            obj.taskData = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index taskData on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_totalGameCount(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o;
            // luaL_checknumber followed by truncation toward zero, so assigning 10.8 from Lua
            // stores 10.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.totalGameCount = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index totalGameCount on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_isShowAD(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o;
            // Boolean setters use luaL_checkboolean, so assigning nil or a number raises an error
            // instead of storing false.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.isShowAD = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index isShowAD on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_ChangeTypeStartStatus(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o;
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.ChangeTypeStartStatus = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index ChangeTypeStartStatus on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_UpLevelId(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o;
            // Truncated like set_totalGameCount, so assigning 7.9 stores 7.
            int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
            obj.UpLevelId = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index UpLevelId on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_IsChallenge(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o;
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.IsChallenge = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsChallenge on a nil value");
        }
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_IsSettle(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = ToLua.ToObject(L, 1);
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)o;
            // Same boolean check as the other flag setters; the value is written straight to
            // IsSettle.
            bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
            obj.IsSettle = arg0;
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e, o, "attempt to index IsSettle on a nil value");
        }
    }

    /// <summary>
    /// Unlike the plain setters, this one checks the instance with CheckObject against the manager
    /// type, so a wrong receiver raises an error before the event is touched.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_UsePropCarryGame(System.IntPtr L)
    {
        try
        {
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.FrameWork.Managers.GameLevelManagerNew));
            EventObject arg0 = null;

            // Only userdata is accepted at slot 2. A direct assignment of a Lua function, such as
            // obj.UsePropCarryGame = fn, is not userdata and is rejected with the message below.
            if (LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                // The cast expects the EventObject produced by combining the getter's placeholder
                // with a function. Any other userdata type fails the cast and ends in the catch.
                arg0 = (EventObject)ToLua.ToObject(L, 2);
            }
            else
            {
                return LuaDLL.luaL_throw(L, "The event 'Assets.Scripts.FrameWork.Managers.GameLevelManagerNew.UsePropCarryGame' can only appear on the left hand side of += or -= when used outside of the type 'Assets.Scripts.FrameWork.Managers.GameLevelManagerNew'");
            }

            // EventOp.Add subscribes and EventOp.Sub unsubscribes. func is cast to System.Action
            // because the getter built its EventObject for that delegate type.
            if (arg0.op == EventOp.Add)
            {
                System.Action action = (System.Action)arg0.func;
                obj.UsePropCarryGame += action;
            }
            else if (arg0.op == EventOp.Sub)
            {
                System.Action action = (System.Action)arg0.func;
                obj.UsePropCarryGame -= action;
            }

            // An operation that is neither Add nor Sub falls through both branches, and 0 is
            // returned without changing the event.
            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Mirror of set_UsePropCarryGame for the EndGame event, with the same instance check, the same
    /// userdata requirement and the same add and remove handling.
    /// </summary>
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_EndGame(System.IntPtr L)
    {
        try
        {
            Assets.Scripts.FrameWork.Managers.GameLevelManagerNew obj = (Assets.Scripts.FrameWork.Managers.GameLevelManagerNew)ToLua.CheckObject(L, 1, typeof(Assets.Scripts.FrameWork.Managers.GameLevelManagerNew));
            EventObject arg0 = null;

            if (LuaDLL.lua_isuserdata(L, 2) != 0)
            {
                arg0 = (EventObject)ToLua.ToObject(L, 2);
            }
            else
            {
                // Raised when slot 2 is not userdata, for example when a Lua function is assigned
                // directly.
                return LuaDLL.luaL_throw(L, "The event 'Assets.Scripts.FrameWork.Managers.GameLevelManagerNew.EndGame' can only appear on the left hand side of += or -= when used outside of the type 'Assets.Scripts.FrameWork.Managers.GameLevelManagerNew'");
            }

            // Add subscribes the Action carried by the EventObject to EndGame and Sub removes it;
            // any other operation leaves the event as it was.
            if (arg0.op == EventOp.Add)
            {
                System.Action action = (System.Action)arg0.func;
                obj.EndGame += action;
            }
            else if (arg0.op == EventOp.Sub)
            {
                System.Action action = (System.Action)arg0.func;
                obj.EndGame -= action;
            }

            return 0;
        }
        catch (Exception e)
        {
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
