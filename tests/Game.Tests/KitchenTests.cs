using System;
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.UI;
using LorroVo.Network.Proto;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // A kitchen level entered through GameLevelManagerNew: its theme panel seats the customers of the
    // level's queue, who order, wait and pay.
    public class KitchenTests : IDisposable
    {
        private const string Food = "1001";

        public void Dispose()
        {
            TestSetup.RemovePersistentData();
        }

        [Fact]
        public void ACustomerWhosePatienceRunsOutLeavesAndFreesItsSeat()
        {
            KitchensPanelNew kitchen = EnterLevel(out KitchensClientItemNew first);

            // Its 2 s of patience, its walk out and the next customer's coming.
            StandInPlayer.RunSeconds(3f);
            Assert.True(first == null);
            KitchensClientItemNew next = kitchen.GetComponentInChildren<KitchensClientItemNew>();
            Assert.Equal("client_2", next.name);
            Assert.Equal(0, next.PointIndex);
        }

        [Fact]
        public void ServingTheOrderedFoodCompletesTheOrderAndAddsItsPrice()
        {
            KitchensPanelNew kitchen = EnterLevel(out KitchensClientItemNew customer);
            int price = Class_material.Data["1"].Price;

            Assert.True(kitchen.giveClientFoodSuccess(Food, price));

            Assert.True(Assert.Single(customer.foodRoots.GetComponentsInChildren<KitchensClientFoodItemNew>()).isGet);
            Assert.True(customer.HaveClearAllNeeds);
            Assert.Equal(price.ToString(), customer.texTotalCoin.text);
            // The price plus its tip: 20% of it with a full patience bar.
            Assert.Equal("36 / 100", kitchen.MainUI.targetItem.GetComponent<KitchensMainUITargetItem>().numTex.text);
        }

        // Level 101: two customers in line for the theme's one seat, each ordering food 1001 (price 30)
        // with 2 s of patience; the first sits down at the start. Before it, what the game's start
        // does: its tables read, and the game-init reply of a new player at level 1.
        internal static KitchensPanelNew EnterLevel(out KitchensClientItemNew customer, Action<Class_task> level = null)
        {
            UIManager ui = TestSetup.StartUI();
            LoadTables();
            level?.Invoke(Class_task.Data["101"]);
            PoolGameData.Instance.Init();
            GameDataManager.Instance.InitManager(new Data_S2C_GameInit(new GameInitMessage { response = new GameInitResponse {
                baseInfo = new PlayerBaseInfo { level = 1 }, dailyQuestData = new DailyQuestData(), sdgData = new SevenDayGoalData(),
                signData = new SignData(), orderData = new OrderData(), guideData = new GuideData(), illusData = new IllusData { chefLvInfo = new ChefLvInfo(), chefGiftInfo = new ChefGiftInfo() },
                adData = new AdData(), activityData = new ActivityData { energyData = new EnergyData() }, mallData = new MallData(),
                miscData = new MiscData { ngpData = new NgpData(), piggyData = new PiggyData() } } }));
            GameLevelManagerNew.Instance.DirectPlayGameLevel(101, 1, 0, 1);
            // The kitchen opens (a few frames) and starts 1.5 s later.
            StandInPlayer.RunSeconds(1.7f);
            KitchensPanelNew kitchen = (KitchensPanelNew)ui.GetUI("kitchen_test");
            // A challenge whose mode starts at its first customer seats it after the mode's banner (0.5 s more).
            StandInPlayer.RunUntil(() => kitchen.GetComponentInChildren<KitchensClientItemNew>() != null, 1f);
            customer = kitchen.GetComponentInChildren<KitchensClientItemNew>();
            Assert.True(customer.isIn);
            Assert.Empty(StandInPlayer.Exceptions);
            return kitchen;
        }

        private static void LoadTables()
        {
            // The shipped chapters and their tasks, which the game data reads (a start test may have left them unread).
            Class_chapter.Load(System.IO.File.ReadAllBytes(System.IO.Path.Combine(GameServer.Tables.FindTablesFolder(), "Class_chapter.txt")));
            Class_chaptertask.Load(System.IO.File.ReadAllBytes(System.IO.Path.Combine(GameServer.Tables.FindTablesFolder(), "Class_chaptertask.txt")));
            Class_task.Data = new Dictionary<string, Class_task>
            {
                ["101"] = new Class_task { ID = "101", End_Type = 2, End_Parameter = 2, Level_type = 1, Level_goal = 100,
                    need_id = "1|1", Library_id = "1|1", wait_time = new[] { 1f, 1f }, Satisfaction = new[] { 1f, 1f },
                    Melt_time = "10", start_guest = 1, ThemeName = "kitchen_test", TaskSpeed = 1, Initial_Food = "",
                    Item_Canuse = new int[0], ChapterId = 1, ThemeSrot = 1 },
            };
            Class_guestlibrary.Data = new Dictionary<string, Class_guestlibrary> { ["1"] = new Class_guestlibrary { ID = "1", Guest = "1" } };
            Class_guest.Data = new Dictionary<string, Class_guest>
            {
                ["1"] = new Class_guest { ID = "1", GuestType = "1", ResourceName = "guest_test", Skill = "0",
                    Movespeed = 3000, Complain = "", Wait = "", Praise = "" },
            };
            Class_guestrequirement.Data = new Dictionary<string, Class_guestrequirement>
            {
                ["1"] = new Class_guestrequirement { ID = "1", Requirement = Food, Value = "100" },
            };
            Class_food.Data = new Dictionary<string, Class_food> { [Food] = new Class_food { ID = Food, Material = "1" } };
            Class_material.Data = new Dictionary<string, Class_material>
            {
                ["1"] = new Class_material { ID = "1", MaterialTypeLv = "m1", ToolsType = "t1", Price = 30 },
            };
            Class_level.Data = new Dictionary<int, Class_level> { [1] = new Class_level { Level = 1, Reward = new Struct_Burst2Int[0] } };
            Class_gameparameter.Data = new Dictionary<string, Class_gameparameter>();
            foreach (KeyValuePair<string, int> p in new Dictionary<string, int> { ["actionmax"] = 30, ["SatisfactionValue"] = 2, ["SatisfactionBounce"] = 0,
                ["GuestFinishRefreshTime"] = 500, ["ComboEffectiveTime"] = 3, ["combo1"] = 0,
                ["doublecoin_time"] = 0, ["SignAdsRewardTimes"] = 0 })
            {
                Class_gameparameter.Data[p.Key] = new Class_gameparameter { ID = p.Key, Value = p.Value };
            }
            Class_stagetype.Data = new Dictionary<int, Class_stagetype> { [1] = new Class_stagetype { ID = 1 } };
            Class_item.Data = new Dictionary<string, Class_item> { ["2001"] = new Class_item { ID = "2001" }, ["2002"] = new Class_item { ID = "2002" } };
            Class_tools.Data = new Dictionary<string, Class_tools>();
            Class_scene_objs_1.Data = new Dictionary<int, Class_scene_objs_1>();
            Class_shopbuild.Data = new Dictionary<string, Class_shopbuild>();
            Class_sign.Data = new Dictionary<string, Class_sign>();
            Class_story.Data = new Dictionary<int, Class_story>();
            Class_advertisement.Data = new Dictionary<int, Class_advertisement>();
            Class_mapdapos.Data = new Dictionary<int, Class_mapdapos>();
        }
    }
}
