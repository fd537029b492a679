/*
 * Starts LuaManager from the LuaGameManager resource prefab and then drives the C# classes bound
 * into Lua from Lua code. StartLuaManager is shared by both tests: it begins a scene, watches for
 * LuaManager_luaReady during one frame and returns the manager's LuaState. Each test ends by
 * destroying the manager's object and running a frame, so the next test gets a new manager.
 */
using System.Collections.Generic;
using Assets.Scripts.Event;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The game's Lua side: the manager on the LuaGameManager prefab, the bound C# classes from Lua.
    public class LuaTests
    {
        private static LuaState StartLuaManager(out bool ready)
        {
            StandInPlayer.BeginScene("lua");
            bool raised = false;
            // The handler stores the event's value, so ready reports what the event carried.
            EventMgr.CoreEventDelegate<bool> onReady = e => raised = e.Data;
            EventMgr.Instance.AddEventListener(EnumEventType.LuaManager_luaReady, onReady);
            Object.Instantiate(Resources.Load("LuaGameManager") as GameObject);
            // The listener is removed right after this single frame, so a ready event raised later
            // would not be seen.
            StandInPlayer.RunFrames(1);
            EventMgr.Instance.RemoveEventListener(EnumEventType.LuaManager_luaReady, onReady);
            ready = raised;
            return LuaManager.Instance.State;
        }

        [Fact]
        public void TheLuaManagerIsReadyAndLuaLoadsAConfigTable()
        {
            LuaState lua = StartLuaManager(out bool ready);
            Assert.True(ready);

            Class_food.Data = new Dictionary<string, Class_food>
            {
                ["f1"] = new Class_food { ID = "f1", FoodName = "Toast\twith jam", Material = "m1|m2", IsShow = 1 },
            };
            // The table's bytes are handed to Lua as a global, and Data is then emptied, so the
            // asserts can pass only if Lua's Load refilled the C# dictionary.
            lua["bytes"] = new Class_food().GetDicBytes();
            Class_food.Data = new Dictionary<string, Class_food>();
            lua.DoString("Class_food.Load(bytes)");

            // The tab inside FoodName and the pipe in Material must come through the bytes
            // unchanged.
            Assert.Equal("Toast\twith jam", Class_food.Data["f1"].FoodName);
            Assert.Equal("m1|m2", lua.DoString<string>("return Class_food.Data['f1'].Material"));

            // A row filled from its text cells in Read order, then set and read back as fields.
            lua.DoString(@"local row = Class_food.New()
                row:Read({'f2', 'chef', 'm3', '0', 'Soup', '', '', '', '', 'hot', '1', '2', 'icon'})
                row.BelowChapterId = row.BelowChapterId + 1
                soup = row");
            // Worked number: Read puts "Soup" in FoodName (fifth cell) and 2 in BelowChapterId
            // (twelfth cell); the Lua code adds 1, giving 3.
            Class_food soup = (Class_food)lua["soup"];
            Assert.Equal(new object[] { "Soup", 3 }, new object[] { soup.FoodName, soup.BelowChapterId });

            // Calling Load with no bytes surfaces as a LuaException whose message mentions the
            // arguments.
            LuaException error = Assert.Throws<LuaException>(() => lua.DoString("Class_food.Load()"));
            Assert.Contains("arguments", error.Message);
            Object.Destroy(LuaManager.Instance.gameObject);
            StandInPlayer.RunFrames(1);
            // Destroying the manager's object closes its LuaState after one frame.
            Assert.True(lua.IsClosed);
        }

        [Fact]
        public void ALuaListenerHearsAnEventUntilItIsRemoved()
        {
            LuaState lua = StartLuaManager(out bool ready);
            // The Lua listener is registered with the table heard as its first argument and key 7,
            // which is the key used to remove it.
            lua.DoString(@"heard = {}
                local mgr = LuaEventMgr.Instance
                mgr:AddEventListenerInt(" + (int)EnumEventType.LuaManager_luaReady + @", function(t, n) t[#t + 1] = n end, heard, 7)");

            // 42 is delivered while the listener is registered; 43 is dispatched after its removal
            // by key 7 and must not arrive.
            EventMgr.Instance.DispatchEvent(new CoreEvent<int>(EnumEventType.LuaManager_luaReady, 42));
            lua.DoString("LuaEventMgr.Instance:RemoveEventListenerInt(" + (int)EnumEventType.LuaManager_luaReady + ", 7)");
            EventMgr.Instance.DispatchEvent(new CoreEvent<int>(EnumEventType.LuaManager_luaReady, 43));

            // Lua numbers come back as doubles, so the count and the value are compared as 1.0 and
            // 42.0.
            Assert.Equal(1.0, lua.DoString<double>("return #heard"));
            Assert.Equal(42.0, lua.DoString<double>("return heard[1]"));
            Object.Destroy(LuaManager.Instance.gameObject);
            StandInPlayer.RunFrames(1);
        }
    }
}
