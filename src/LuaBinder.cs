using System;
using System.Reflection;
using LuaInterface;

/// <summary>
/// Registers the game's eleven Lua bindings (the *Wrap.cs classes) in a Lua state. They are found
/// by name: a binding whose class is not in the build yet (FModBridge, GameLevelManagerNew and
/// KitchensPanelNew wait for theirs) is reported and skipped, and joins once it compiles.
/// </summary>
public static class LuaBinder
{
    private static readonly string[] Wraps =
    {
        "Assets_Scripts_Event_CoreEvent_intWrap",
        "Assets_Scripts_Event_CoreEvent_stringWrap",
        "Assets_Scripts_Event_EventMgrWrap",
        "Assets_Scripts_Event_LuaEventMgrWrap",
        "Assets_Scripts_FrameWork_Managers_FModBridgeWrap",
        "Assets_Scripts_FrameWork_Managers_GameLevelManagerNewWrap",
        "Assets_Scripts_kitchensPanel_KitchensPanelNewWrap",
        "Class_chapterWrap",
        "Class_foodWrap",
        "Class_materialWrap",
        "Class_toolsWrap",
    };

    public static void Bind(LuaState L)
    {
        foreach (string name in Wraps)
        {
            Type wrap = typeof(LuaBinder).Assembly.GetType(name);
            if (wrap == null)
            {
                UnityEngine.Debug.LogWarning("LuaBinder: " + name + " is not in the build");
                continue;
            }
            wrap.GetMethod("Register", BindingFlags.Public | BindingFlags.Static).Invoke(null, new object[] { L });
        }
    }
}
