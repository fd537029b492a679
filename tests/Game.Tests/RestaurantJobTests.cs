using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.RewardOutPut;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.Scene2D;
using Assets.Scripts.FrameWork.Managers.UserData;
using GameServer;
using LorroVo.Network.Proto;
using UnityEngine;
using Xunit;
using static Game.Tests.LoginJobTests;

namespace Game.Tests
{
    // The 2D restaurant's jobs from the program's start: a returning guest's hall, the
    // main screen's decoration button into the Scene2D scene of shop 1, then typed clicks on the
    // shop's screens (placeholders shopInterFace, Scene2DBuildingPanel, ShopChangeSkin...).
    public class RestaurantJobTests
    {
        private const string Base = "UIManager/Canvas_Base/";
        private const string Shop = Base + "shopInterFace/";
        private const string Build = Base + "Scene2DBuildingPanel/";
        private const string Skin = Base + "ShopChangeSkin/MainBox/";
        private const string Objects = "SceneRoot/ObjectRoot/";

        // The shop with only its starting floor: buying the table with too few vouchers is refused;
        // with enough it is placed and its skins offered: the blue one bought, shown and kept.
        [Fact]
        public void OpeningTheShopShowsItsObjectsAndBuyingABuildingThenItsSkinPlacesThem()
        {
            Run(() =>
            {
                Player p = InShop(0, 0, 0);
                Assert.True(Active(Objects + "s1_floor"), Seen());
                Assert.False(Active(Objects + "s1_table"));
                // The preview shows the table still to build, its back button the shop again.
                Click(Shop + "showAllBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(Base + "shopShowAllPanel/backButton") && Active(Objects + "s1_table"), 10f), "no preview" + Seen());
                StandInPlayer.RunSeconds(1f);
                Click(Base + "shopShowAllPanel/backButton");
                Assert.True(StandInPlayer.RunUntil(() => Active(Shop + "decorationBtn") && !Active(Objects + "s1_table"), 10f), "no shop" + Seen());
                StandInPlayer.RunSeconds(1f);
                Click(Shop + "decorationBtn");
                string buy = Build + "scrollView/content/0/box/BuyButton";
                Assert.True(StandInPlayer.RunUntil(() => Active(buy), 10f), "no building list" + Seen());
                Assert.Equal("100", Text(buy + "/Num"));
                Click(buy);
                Assert.True(StandInPlayer.RunUntil(() => RollWord(LanguageText("ERROR_ITEM_NOT_ENOUGH")), 5f), "no refusal" + Seen());
                Assert.DoesNotContain(p.Shops[1].buildings, b => b.tid == 1101);

                p.Items[9] = 150;
                Click(buy);
                Assert.True(StandInPlayer.RunUntil(() => Active(Skin + "Content/1102/buyButton") && Active(Objects + "s1_table"), 10f), "no skins" + Seen());
                Assert.Contains(p.Shops[1].buildings, b => b.tid == 1101);
                Assert.Equal(50, p.Count(9));

                Click(Skin + "Content/1102/buyButton");
                Assert.True(StandInPlayer.RunUntil(() => Assets.Scripts.FrameWork.Managers.GameDataManager.Instance.currentCSI.isHaveSkin(1102), 5f), "skin not bought" + Seen());
                Assert.Contains(1102, p.Shops[1].skinList);
                Assert.Equal(0, p.Count(9));
                StandInPlayer.RunFrames(2);
                Click(Skin + "Content/1102/button");
                Assert.True(Active(Objects + "s1_table_blue"), Seen());
                Click(Skin + "ConfirmButton");
                Assert.True(StandInPlayer.RunUntil(() => p.Shops[1].buildings.Single(b => b.tid == 1101).skinId == 1102 && Active(Shop + "decorationBtn"), 10f), "skin not kept" + Seen());
            });
        }

        // The next level's area: the building list's unlock button points the hand at it; the shop's
        // upgrade window: refused without the nails and bricks of its level's costs, done with them.
        [Fact]
        public void UpgradingTheShopNeedsItsLevelsCosts()
        {
            Run(() =>
            {
                Player p = InShop(0, 0, 0);
                Assert.False(Active(Shop + "HandTip"));
                Click(Shop + "decorationBtn");
                // The next level's building offers its area's unlock: the hand points at it.
                string unlock = Build + "scrollView/content/1/box/Mask/UnClockButton";
                Assert.True(StandInPlayer.RunUntil(() => Active(unlock), 10f), "no unlock button" + Seen());
                StandInPlayer.RunSeconds(2f);
                // Its building, above the shop's level, is refused with the language row's text.
                Click(Build + "scrollView/content/1/box/BuyButton");
                Assert.True(StandInPlayer.RunUntil(() => RollWord(LanguageText("ERROR_SHOP_GRADE_LIMIT")), 5f), "no refusal" + Seen());
                Assert.DoesNotContain("Please set", LanguageText("ERROR_SHOP_GRADE_LIMIT"));
                Click(unlock);
                Assert.True(StandInPlayer.RunUntil(() => Active(Shop + "HandTip") && !Active(Base + "Scene2DBuildingPanel"), 10f), "no hand" + Seen());
                StandInPlayer.RunSeconds(2f);
                Click(Shop + "decorationBtn");
                string up = Build + "upgradeWindow/";
                Assert.True(StandInPlayer.RunUntil(() => Active(up + "UpgradeButton"), 10f), "no upgrade window" + Seen());
                StandInPlayer.RunSeconds(2f);
                Assert.Equal("60", Text(up + "GoldTip/LeftNum"));
                Assert.Equal("120", Text(up + "GoldTip/RightNum"));
                Assert.Equal("10", Text(up + "NailTip/RightNum"));
                Assert.Equal("20", Text(up + "BrickTip/RightNum"));
                Click(up + "UpgradeButton");
                Assert.True(StandInPlayer.RunUntil(() => RollWord(LanguageText("msg_upgradefailed")), 5f), "no refusal" + Seen());
                Assert.Equal(1, p.Shops[1].level);

                p.Items[7] = 10;
                p.Items[8] = 25;
                Click(up + "UpgradeButton");
                Assert.True(StandInPlayer.RunUntil(() => p.Shops[1].level == 2 && !Active(Build + "upgradeWindow") && Active(Shop + "decorationBtn"), 10f), "no upgrade" + Seen());
                Assert.Equal(0, p.Count(7));
                Assert.Equal(5, p.Count(8));
                Assert.Equal(2, Assets.Scripts.FrameWork.Managers.GameDataManager.Instance.currentSceneLev);
            });
        }

        // The shop's income: too early, its screen only closes; once its time is up, collecting it
        // gives the level's output in gold; another shop's is refused.
        [Fact]
        public void CollectingTheShopsIncomeGivesItsOutputOnceItsTimeIsUp()
        {
            Run(() =>
            {
                Player p = InShop(0, 0, 0);
                int gold = p.Count(1);
                Click(Shop + "IncomeBtn");
                string panel = Base + "shopIncomePanel/";
                Assert.True(StandInPlayer.RunUntil(() => Active(panel + "ClickBtn"), 10f), "no income screen" + Seen());
                Assert.True(Active(panel + "type2"));
                StandInPlayer.RunSeconds(2f);
                Click(panel + "ClickBtn");
                Assert.True(StandInPlayer.RunUntil(() => !Active(panel + "ClickBtn") && Active(Shop + "IncomeBtn"), 10f), "not closed" + Seen());
                Assert.Equal(gold, p.Count(1));

                p = InShop(0, 0, Assets.Scripts.FrameWork.Managers.GameDataManager.OutputPreTime + 60);
                Click(Shop + "IncomeBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(panel + "type1"), 10f), "no income ready" + Seen());
                StandInPlayer.RunSeconds(2f);
                Click(panel + "ClickBtn");
                Assert.True(StandInPlayer.RunUntil(() => p.Count(1) == gold + 60, 5f), "no income" + Seen());
                Assert.True(StandInPlayer.RunUntil(() => Active(Shop + "IncomeBtn"), 10f), "not back" + Seen());

                // A shop that no chapter has: the server refuses, and the reply says so (the screen's
                // own collection may be answered first).
                Data_S2C_RewardOutPut refused = null;
                Action<IData> reply = d =>
                {
                    var r = (Data_S2C_RewardOutPut)d;
                    if (r.sceneName == "3")
                        refused = r;
                };
                ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_RewardOutPut, reply);
                try
                {
                    ServerManager.Instance.SendMessage(new Message_C2S_RewardOutPut(new Data_C2S_RewardOutPut { sceneName = "3" }));
                    Assert.True(StandInPlayer.RunUntil(() => refused != null, 10f), "no reply" + Seen());
                }
                finally
                {
                    ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_RewardOutPut, reply);
                }
                Assert.False(refused.isSuccess);
            });
        }

        // Two order guests walk in with their orders: the second's lacks its items, so it only
        // shows have/need, and is refused; the first's (gold) is delivered for its reward (vouchers).
        [Fact]
        public void AnOrderLackingItsItemsIsRefusedAndAnOrderIsDeliveredForItsReward()
        {
            Run(() =>
            {
                Player p = InShop(0, 0, 0, 9001, 9002);
                string contant = Shop + "orderGuest/contant";
                Assert.True(StandInPlayer.RunUntil(() => Active(contant + "/handItem(Clone)"), 10f), "no order guests" + Seen());
                // The two hand buttons (one a guest, in the orders' order) named apart to click each.
                Transform hands = StandInPlayer.FindPath(contant).transform;
                Assert.Equal(2, hands.childCount);
                hands.GetChild(0).name = "hand0";
                hands.GetChild(1).name = "hand1";
                string order = Base + "OrderPanel/";
                StandInPlayer.RunSeconds(1f);
                Click(contant + "/hand1");
                Assert.True(StandInPlayer.RunUntil(() => Active(order + "taskContent/taskItem(Clone)/Value/Num"), 10f), "no order" + Seen());
                Assert.False(Active(order + "orderBtn"));
                Assert.True(Active(order + "noFinishTip"));
                Assert.Equal("0/3", Text(order + "taskContent/taskItem(Clone)/Value/Num"));
                Assert.Single(StandInPlayer.FindPath(order).GetComponentsInChildren<Transform>(), t => t.name.StartsWith("taskItem"));
                StandInPlayer.RunSeconds(1f);
                Click(order + "cancelBtn");
                Assert.True(StandInPlayer.RunUntil(() => p.Shops[1].orderList.Count == 1 && !Active(Base + "OrderPanel") && !Active(contant + "/hand1"), 5f), "not refused" + Seen());
                Assert.Equal(9001, p.Shops[1].orderList[0].orderId);

                StandInPlayer.RunSeconds(1f);
                Click(contant + "/hand0");
                Assert.True(StandInPlayer.RunUntil(() => Active(order + "orderBtn") && Active(order + "rewardItem/Num"), 10f), "no second order" + Seen());
                Assert.Equal("150", Text(order + "rewardItem/Num"));
                StandInPlayer.RunSeconds(1f);
                Click(order + "orderBtn");
                Assert.True(StandInPlayer.RunUntil(() => p.Shops[1].orderList.Count == 0 && !Active(contant + "/hand0"), 5f), "not delivered" + Seen());
                Assert.Equal(150, p.Count(9));
                Assert.Equal(50, p.Count(1));
            });
        }

        // The shop's order timers (every 30 s): a due new order is generated (one not already
        // there) and an order whose time is over is dropped, on the server and in the game's data.
        [Fact]
        public void OrdersAreGeneratedAndExpiredOnTheirTimers()
        {
            Run(() =>
            {
                Player p = InShop(0, 0, 0);
                p.Shops[1].orderList.Add(new OrderInfo { shopId = 1, customerId = 200, orderId = 9002, expireTime = Accounts.Now - 1 });
                p.Orders.nextGenerateTime = Accounts.Now - 1;
                StandInPlayer.RunSeconds(31f);
                Func<List<OrderInfo>> orders = () => Assets.Scripts.FrameWork.Managers.GameDataManager.Instance.GetDataOrderInfo.GetOrderInfosByShop(1);
                Assert.True(StandInPlayer.RunUntil(() => orders().Count == 1 && orders()[0].orderId == 9001, 5f), "orders " + string.Join(",", orders().Select(o => o.orderId)) + Seen());
                Assert.Equal(new[] { 9001 }, p.Shops[1].orderList.Select(o => o.orderId));
                Assert.True(p.Orders.nextGenerateTime > Accounts.Now);
            });
        }

        // The shop's guests: Amy works the ice cream machine while a guest (walked in as the shop
        // opened) queues, buys and, with no object to use, walks out on its paths back into the pool.
        [Fact]
        public void AGuestWalksInQueuesBuysAndLeaves()
        {
            Run(() =>
            {
                InShop(0, 0, 0);
                PlayerRoot players = SceneRoot.instance.playerRoot;
                Assert.IsType<WorkIceMashineBehavious>(players.amyPB.playerCtr.GetComponent<BaseBehavious>());
                HashSet<string> seen = new HashSet<string>();
                Assert.True(StandInPlayer.RunUntil(() =>
                {
                    foreach (PlayerBase guest in players.dicPlayer.Values.Where(g => g != players.amyPB))
                    {
                        seen.UnionWith(guest.playerCtr.GetComponentsInChildren<BaseBehavious>().Select(b => b.GetType().Name));
                    }
                    return players.dicPlayerPool.Count > 0;
                }, 30f), "no guest back in the pool: " + string.Join(",", seen) + Seen());
                Assert.Superset(new HashSet<string> { "LineUpBehavious", "BuyIceBehavious", "OutShopBehavious" }, seen);
            });
        }

        // The returning guest's shop 1 set to a fresh one (its floor only) with the given vouchers,
        // nails and bricks, its income last taken profitAge seconds ago, the game started again with
        // it, 100 gold and the given orders (brought by guest 200), and the shop scene opened from the hall.
        internal static Player InShop(int vouchers, int nails, int profitAge, params int[] orders)
        {
            ReturningGuest();
            Player p = TestSetup.ServerPlayer();
            ShopInfo shop = p.Shops[1];
            shop.level = 1;
            shop.buildings.RemoveAll(b => b.tid != 1001 && b.tid != 1401);
            shop.skinList.Clear();
            shop.orderList.Clear();
            shop.profitInfo.takeProfitTime = Accounts.Now - profitAge;
            p.Items[9] = vouchers;
            p.Items[7] = nails;
            p.Items[8] = nails;
            p.Items[1] = 100;
            // What an earlier test of the run may have left: items of order 9002, another chapter.
            p.Items[11] = 0;
            p.Base.chapterId = 1;
            shop.orderList.AddRange(orders.Select(o => new OrderInfo { shopId = 1, customerId = 200, orderId = o, expireTime = Accounts.Now + 3600 }));
            Assert.True(ReadyAfter(() => Start(false)), "no restart" + Seen());
            string decorate = Base + "mainInterFace/decorationBtn";
            Assert.True(StandInPlayer.RunUntil(() => Active(decorate), 30f), "no hall" + Seen());
            // The hall takes clicks once its opening fades are over.
            bool open = false;
            for (int i = 0; i < 5 && !open; i++)
            {
                StandInPlayer.RunSeconds(1f);
                if (Active(decorate) && StandInPlayer.FindPath("SceneRoot") == null)
                {
                    Click(decorate);
                }
                open = StandInPlayer.RunUntil(() => Active(Shop + "decorationBtn") && Active(Objects + "s1_floor"), 8f);
            }
            Assert.True(open, "no shop" + Seen());
            // The shop's screen fades in before its buttons answer.
            StandInPlayer.RunSeconds(2f);
            return p;
        }

        internal static bool RollWord(string text)
        {
            return StandInPlayer.FindPath("UIManager").GetComponentsInChildren<UnityEngine.UI.Text>().Any(t => t.text == text);
        }
    }
}
