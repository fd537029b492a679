using System;
using System.Linq;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.TradeOrderCheck;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.Pay;
using Assets.Scripts.UI.Viewer.ShoppingMall;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Game.Tests.LoginJobTests;

namespace Game.Tests
{
    // The mall, payment, unlimited energy and piggy bank jobs from the program's start: a guest
    // login, then typed clicks on mainInterFace's buttons and the screens they open. The guest is
    // the one of this test run's device, so the counts are compared with their values before.
    public class MallJobTests
    {
        private const string Hall = "UIManager/Canvas_Base/mainInterFace/";
        private const string Mall = "UIManager/Canvas_Base/shoppingMallPanel/";
        /// <summary>
        /// Unlike Hall and Mall, this is the full path of one button and is used as it stands, not
        /// as a prefix.
        /// </summary>
        private const string Pay = "UIManager/Canvas_Base/PayPanel/ConfigButton";

        [Fact]
        public void TheMallSellsGoodsForDiamondsAndRefusesThemWhenShort()
        {
            // Gold and diamonds are read only after the mall is open, so the expected values are
            // the old ones plus or minus the prices.
            InHall(() =>
            {
                OpenMall();
                Click(Mall + "itemButton");
                StandInPlayer.Execute("wait 1");
                // Each tab names its view; the owned count is drawn in a colour that shows.
                Assert.Equal(LanguageText("recharge_title4"), Text(Mall + "itemButton/Text"));
                Assert.Equal(LanguageText("recharge_title3"), Text(Mall + "giftButton/Text"));
                Assert.DoesNotContain("00000000", Text(Mall + "itemView/contant/1/Prop/has/hasText"));
                // Both balances are captured before either click, so the refused chest and the
                // bought bag are both measured against the same starting point.
                int gold = Items.GetGoldNum(), diamonds = Items.GetDiamondNum();
                // The chest costs 100 diamonds: refused with the game's words, nothing sent or spent.
                Click(Mall + "itemView/contant/2/Tip");
                // This polls for up to 5 s because Said can only catch the refusal while its text
                // is still in the tip layer.
                Assert.True(StandInPlayer.RunUntil(() => Said(LanguageText("tipsbox_nodiamond")), 5f), "no refusal" + Seen());
                Assert.Equal(diamonds, Items.GetDiamondNum());
                StandInPlayer.Execute("wait 1");
                // The bag: 100 coins for 5 diamonds, shown in the reward box, counted in the row.
                Click(Mall + "itemView/contant/1/Tip");
                string reward = "UIManager/Canvas_Tip/getRewardPanel/";
                Assert.True(StandInPlayer.RunUntil(() => Active(reward + "getBtn"), 10f), "no reward box" + Seen());
                Assert.Equal("x100", Text(reward + "contect/rewardItem(Clone)/numText"));
                // The gold and diamond checks run once the reward box is up, so by then the
                // server's answer has already reached the client's item data.
                Assert.Equal(gold + 100, Items.GetGoldNum());
                Assert.Equal(diamonds - 5, Items.GetDiamondNum());
                StandInPlayer.Execute("wait 1");
                Click(reward + "getBtn");
                // Its close gives the row back its count.
                Assert.True(StandInPlayer.RunUntil(() => StandInPlayer.FindPath(reward.TrimEnd('/')) == null, 10f), "reward box stays" + Seen());
                // Only the text after the colour tag's closing '>' is pinned, not the colour
                // itself; e.g. 250 gold before gives a text ending in ">350</color>".
                Assert.EndsWith(">" + (gold + 100) + "</color>", Text(Mall + "itemView/contant/1/Prop/has/hasText"));
            });
        }

        [Fact]
        public void TheMallAsksForItsGoodsAgainOnceTheirDayIsOver()
        {
            InHall(() =>
            {
                var mall = GameDataManager.Instance.GetDataMall;
                int next = mall.nextUpdateTime;
                // nextUpdateTime is in Unix seconds, so it is compared with UTC now; it must be in
                // the future for a mall that was just loaded.
                Assert.True(next > (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
                // Either of two counts is accepted for goods entry 3; the same check after the
                // refresh proves the list was refilled.
                Assert.Contains(mall.serverConfGoods[3].content.count, new[] { 50, 80 });
                // The device's goods of a day gone by: the minute's check asks the server (UpdateMallData).
                mall.nextUpdateTime = 0;
                // An emptied goods list makes index 3 throw unless the server's answer fills the
                // list again.
                mall.serverConfGoods.Clear();
                // 61 s covers at least one whole minute check, which sees the zeroed time as a day
                // gone by.
                StandInPlayer.RunSeconds(61f);
                // The server answers with the same next update time as before, so that value alone
                // shows the refresh arrived.
                Assert.True(StandInPlayer.RunUntil(() => mall.nextUpdateTime == next, 10f), "no refresh" + Seen());
                Assert.Contains(mall.serverConfGoods[3].content.count, new[] { 50, 80 });
            });
        }

        [Fact]
        public void ADiamondPackMakesAnOrderThatIsNeverPaidAndItsCheckAnswersUnpaid()
        {
            InHall(() =>
            {
                OpenMall();
                // The server-side player is read so the order that Order waits for can be
                // inspected afterwards.
                GameServer.Player player = TestSetup.ServerPlayer();
                int diamonds = Items.GetDiamondNum();
                Order(player, Mall + "damondView/contant/item(Clone)/Button");
                StandInPlayer.Execute("wait 2");
                // The pay stand-in never answers: nothing is given and the mall takes clicks again.
                Assert.Equal(diamonds, Items.GetDiamondNum());
                // The mall panel's fade-in flag shows the panel is usable again after the
                // unanswered payment.
                Assert.True(((ShoppingMallPanel)Assets.Scripts.UI.UIManager.Instance.GetUI("shoppingMallPanel")).isFadeInEnd);
                // The test's own "paid" from the Java side: the game checks the order, the server says unpaid.
                Data_S2C_TradeOrderCheck check = null;
                // The callback is registered before the payment result is raised, so the check's
                // answer can't arrive before something is listening.
                TSingleBehaviourServer().RegisterCallBack(EnumMessageID.S2C_TradeOrderCheck, d => check = (Data_S2C_TradeOrderCheck)d);
                try
                {
                    WhyPay.Instance.WXPayResult("0");
                    Assert.True(StandInPlayer.RunUntil(() => check != null, 10f), "no check" + Seen());
                }
                finally
                {
                    // Unregistering in finally keeps this lambda from catching the answers of
                    // later tests, even when the wait fails.
                    TSingleBehaviourServer().UnRegisterCallBack(EnumMessageID.S2C_TradeOrderCheck);
                }
                Assert.False(check.isSuccess);
                // The check is about the order just made, which is taken to be the last key of the
                // server's TradeOrders.
                Assert.Equal(player.TradeOrders.Keys.Last(), check.tradeNo);
                StandInPlayer.Execute("wait 1");
                // A second after the unpaid answer the diamonds are still unchanged, so the check
                // gave nothing.
                Assert.Equal(diamonds, Items.GetDiamondNum());
            });
        }

        // The offers tab lists the energy pack's sale box (Class_rechargeoutlet 801: 3 for 6, its
        // time left), the gifts tab the server's box of Class_rechargecommongift 1 (12, once a day);
        // each buy makes an order (type 3, type 2) that is never paid.
        [Fact]
        public void TheMallsOfferAndGiftPackMakeOrdersThatAreNeverPaid()
        {
            InHall(() =>
            {
                OpenMall();
                GameServer.Player player = TestSetup.ServerPlayer();
                int diamonds = Items.GetDiamondNum();
                string offer = Mall + "timeFavorableView/contant/item(Clone)/";
                Click(Mall + "timeFavorableButton");
                Assert.True(StandInPlayer.RunUntil(() => Active(offer + "Button"), 10f), "no offer" + Seen());
                // Prices are shown with the currency prefix from UtilUI followed by the number.
                Assert.Equal(UtilCurrency() + "3", Text(offer + "Button/NowPrice"));
                Assert.Equal("6", Text(offer + "Button/FullPrice"));
                Assert.Equal("2", Text(offer + "contant/reward(Clone)/Num"));
                // The time left reads as hours followed by two-digit minutes and seconds, each
                // after " :  ", e.g. "23 :  59 :  07".
                Assert.Matches(@"^\d+ :  \d\d :  \d\d$", Text(offer + "TimeTip"));
                Order(player, offer + "Button");
                StandInPlayer.Execute("wait 2");
                // Values.Last() is the order Order has just waited for; the offer's order has type
                // 3.
                Assert.Equal(3, player.TradeOrders.Values.Last().type);
                Assert.Equal(801, player.TradeOrders.Values.Last().productTid);
                string gift = Mall + "giftView/contant/item(Clone)/";
                Click(Mall + "giftButton");
                Assert.True(StandInPlayer.RunUntil(() => Active(gift + "Price"), 10f), "no gift pack" + Seen());
                Assert.Equal(UtilCurrency() + "12", Text(gift + "Price/Text"));
                // The purchase limit is shown as a coloured count over 1, so the text ends with
                // ">1</color>/1".
                Assert.EndsWith(">1</color>/1", Text(gift + "Tip/note"));
                Assert.Equal("2000", Text(gift + "contant/reward(Clone)/Num"));
                Order(player, gift + "Price");
                StandInPlayer.Execute("wait 2");
                Assert.Equal(2, player.TradeOrders.Values.Last().type);
                Assert.Equal(1, player.TradeOrders.Values.Last().productTid);
                // Two orders were made in this test, and neither one changed the diamonds.
                Assert.Equal(diamonds, Items.GetDiamondNum());
            });
        }

        [Fact]
        public void UnlimitedEnergyIsTakenForDiamondsAndNotForAnUnwatchedAd()
        {
            InHall(() =>
            {
                string panel = "UIManager/Canvas_Base/infenergypanel/";
                // The energy button is polled for, because it may show only after the hall has
                // loaded.
                Assert.True(StandInPlayer.RunUntil(() => Active(Hall + "infEnergyBtn"), 5f), "no energy slot open" + Seen());
                Click(Hall + "infEnergyBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(panel + "adBtn"), 10f), "no energy screen" + Seen());
                StandInPlayer.Execute("wait 1");
                Assert.Equal("15", Text(panel + "costNum"));
                int diamonds = Items.GetDiamondNum();
                // The ad stand-in answers "not watched": nothing given, the screen stays.
                Click(panel + "adBtn");
                StandInPlayer.Execute("wait 2");
                // The unwatched ad gives no unlimited energy, and the diamond button stays on the
                // screen.
                Assert.False(InfenergyManager.Instance.CheckisInfEnergy);
                Assert.True(Active(panel + "getBtn"));
                Click(panel + "getBtn");
                // The guest's diamonds depend on what earlier tests on this device spent, so with
                // fewer than 15 diamonds the only check left is the refusal.
                if (diamonds < 15)
                {
                    Assert.True(StandInPlayer.RunUntil(() => Said(LanguageText("tipsbox_nodiamond")), 10f), "no refusal" + Seen());
                    return;
                }
                // An hour of unlimited lives (item 5's Effect_Value2) for 15 diamonds; its button hides.
                Assert.True(StandInPlayer.RunUntil(() => InfenergyManager.Instance.CheckisInfEnergy, 10f), "no unlimited energy" + Seen());
                Assert.Equal(diamonds - 15, Items.GetDiamondNum());
                // This is the seconds left before unlimited energy ends. Bought just now for an
                // hour, it is about 3600 minus the few seconds the test has taken.
                int left = GameDataManager.Instance.GetDataPlayer.InfinityHPTime - (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                // The range allows up to 100 s between the purchase and this check.
                Assert.InRange(left, 3500, 3600);
                Assert.True(StandInPlayer.RunUntil(() => !Active(Hall + "infEnergyBtn") && !Active(panel + "getBtn"), 10f), "energy offered again" + Seen());
            });
        }

        [Fact]
        public void ThePiggyBankShowsItsDiamondsAndItsOrderIsNeverPaid()
        {
            InHall(() =>
            {
                string panel = "UIManager/Canvas_Base/piggybankpanel/";
                Assert.True(StandInPlayer.RunUntil(() => Active(Hall + "piggyBtn"), 5f), "no piggy bank" + Seen());
                Click(Hall + "piggyBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(panel + "getBtn"), 10f), "no piggy bank screen" + Seen());
                // The piggy bank starts with no diamonds saved, and its second node reads 300.
                Assert.Equal("0", Text(panel + "curDiamondText"));
                Assert.Equal("300", Text(panel + "node2Label"));
                GameServer.Player player = TestSetup.ServerPlayer();
                int diamonds = Items.GetDiamondNum();
                Order(player, panel + "getBtn");
                StandInPlayer.Execute("wait 2");
                // purchasedCount stays at 0 and the buy button stays active, because the order was
                // never paid.
                Assert.Equal(0, GameDataManager.Instance.GetDataMisc.purchasedCount);
                Assert.Equal(diamonds, Items.GetDiamondNum());
                Assert.True(Active(panel + "getBtn"));
            });
        }

        [Fact]
        public void TheNoviceAndEnergyPacksMakeOrdersThatAreNeverPaid()
        {
            InHall(() =>
            {
                GameServer.Player player = TestSetup.ServerPlayer();
                int gold = Items.GetGoldNum(), diamonds = Items.GetDiamondNum();
                // The novice pack (Class_rechargeoutlet 401: 500 coins and 20 diamonds for 6).
                string novice = "UIManager/Canvas_Base/notivegiftpanel/";
                Click(Hall + "notivegiftBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(novice + "getBtn"), 10f), "no novice pack" + Seen());
                Assert.Equal("x500", Text(novice + "_lsItemSlots[0]/numText"));
                Assert.Equal(UtilCurrency() + "6", Text(novice + "curPriceText"));
                // Show returns the text of the panel's hierarchy, so the "already bought" words
                // must not appear anywhere under it.
                Assert.DoesNotContain(LanguageText("recharge_alreadybuy"), StandInPlayer.Show(novice.TrimEnd('/')));
                Order(player, novice + "getBtn");
                // The order's type is checked right after Order returns, before the wait; the
                // novice pack's order has type 8's neighbour type 4.
                Assert.Equal(4, player.TradeOrders.Values.Last().type);
                StandInPlayer.Execute("wait 2");
                Assert.True(Active(novice + "getBtn"), "shown as bought" + Seen());
                Click(novice + "closeBtn");
                Assert.True(StandInPlayer.RunUntil(() => !Active(novice + "closeBtn"), 10f), "novice pack stays" + Seen());
                // The energy pack (801) closes itself once its order is asked for.
                string energy = "UIManager/Canvas_Base/enerygiftpanel/";
                StandInPlayer.Execute("wait 1");
                Click(Hall + "energyGiftBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(energy + "getBtn"), 10f), "no energy pack" + Seen());
                Assert.DoesNotContain(LanguageText("recharge_alreadybuy"), StandInPlayer.Show(energy.TrimEnd('/')));
                Order(player, energy + "getBtn");
                // The energy pack's order has type 8.
                Assert.Equal(8, player.TradeOrders.Values.Last().type);
                StandInPlayer.Execute("wait 2");
                Assert.Equal(gold, Items.GetGoldNum());
                Assert.Equal(diamonds, Items.GetDiamondNum());
                // Once the order is unpaid, the hall still offers the energy pack.
                Assert.True(Active(Hall + "energyGiftBtn"), "energy pack gone" + Seen());
            });
        }

        [Fact]
        public void HpComesBackByItselfAPointEachHalfHourUpToItsMost()
        {
            InHall(() =>
            {
                GameServer.Player player = TestSetup.ServerPlayer();
                // Both the HP maximum and the recovery step come from the game code itself, so the
                // test follows their values.
                int max = GameDataManager.HpMax.GetValue, step = GameServer.Handlers.HpRecoverSeconds;
                // Two full steps plus 10 s have passed since this start; e.g. with an 1800 s step,
                // start is now minus 3610.
                int start = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 2 * step - 10;
                // Three points short, its recovery started two half hours ago: the server pushes two.
                lock (player)
                {
                    // Item 4 is the server's HP, the value the client's GetHPNum mirrors, as the
                    // final Count(4) check confirms.
                    player.Items[4] = max - 3;
                    player.Base.updateHPTime = start;
                }
                var hp = GameDataManager.Instance.GetDataItem;
                Assert.True(StandInPlayer.RunUntil(() => hp.GetHPNum() == max - 1, 5f), "no HP back" + Seen());
                // The change time moves on by exactly two steps, not to now, so the leftover 10 s
                // still counts toward the next point.
                Assert.Equal(start + 2 * step, GameDataManager.Instance.GetDataPlayer.hpChangeTime);
                // Five more points due, one short: it stops at its most.
                lock (player)
                {
                    // Moving the start back five more steps makes five points due while only one
                    // point is missing.
                    player.Base.updateHPTime -= 5 * step;
                }
                Assert.True(StandInPlayer.RunUntil(() => hp.GetHPNum() == max, 5f), "no HP back" + Seen());
                // After 1.5 s more, HP must still sit at its maximum on both the client and the
                // server, with no overshoot.
                StandInPlayer.RunSeconds(1.5f);
                Assert.Equal(max, hp.GetHPNum());
                Assert.Equal(max, player.Count(4));
            });
        }

        // Level 1-3 (task 103, the slot's third star) is timed: 20 s to earn 40. Left alone it is
        // lost: its box offers more time (item 3002); closed, the server offers the level pack
        // (Class_rechargeoutlet 701), which the result screen's map button shows; its order is
        // made and never paid.
        [Fact]
        public void ALostLevelOffersTheLevelPackWhoseOrderIsNeverPaid()
        {
            // This test does not use InHall, because it needs a new player whose level state is
            // set before the game starts.
            Run(() =>
            {
                RookieJobTests.NewPlayer();
                GameServer.Player player = TestSetup.ServerPlayer();
                lock (player)
                {
                    // The level and task records are written under the player's lock before login,
                    // so the first map slot opens level 1-3, as the window's title confirms.
                    player.Levels["1_0_1"] = new LorroVo.Network.Proto.GameLevelInfo { tid = "1_0_1", count = 2, status = 2, giftStatus = 0 };
                    player.WonTasks.UnionWith(new[] { 101, 102 });
                }
                // Start(false) logs in by itself, with no guest button to click.
                Assert.True(ReadyAfter(() => Start(false)), "no auto-login" + Seen());
                string slot = "UIManager/Canvas_Dungeon/dungeonMapPanel/scrollView/content/dungeonContent/DungeonSlotPos_map1(Clone)/_lstDungeonPos[0]/DungeonSlot1/slotBtn";
                Assert.True(StandInPlayer.RunUntil(() => Active(slot), 30f), "no level button" + Seen());
                StandInPlayer.RunSeconds(1f);
                // Map slots are clicked through MapJobTests.MapClick rather than the plain Click.
                MapJobTests.MapClick(slot);
                string window = "UIManager/Canvas_Base/levelwindowpanel/";
                Assert.True(StandInPlayer.RunUntil(() => Active(window + "BtnPlay"), 10f), "no level window" + Seen());
                Assert.Equal("1-3", Text(window + "TextTitle"));
                StandInPlayer.RunSeconds(1f);
                Click(window + "BtnPlay");
                string revive = "UIManager/Canvas_Base/kitchensuseprop/";
                // Up to 60 s are allowed, so the level's 20 s timer can run out while nothing is
                // played.
                Assert.True(StandInPlayer.RunUntil(() => Active(revive + "msgOutOfTime"), 60f), "no revive" + Seen());
                Assert.Equal(new[] { LanguageText("OutOfTimeTitle") }, KitchenJobTests.Titles(revive));
                Click(revive + "closeBtn");
                string result = "UIManager/Canvas_complete/completepanel/objLose/";
                Assert.True(StandInPlayer.RunUntil(() => Active(result + "mapBtn"), 10f), "no lost level" + Seen());
                Assert.Equal(LanguageText("complete_failed"), Text(result + "title"));
                // Losing the level made the server add box 701 to the player's sale list as box
                // type 2.
                Assert.Contains(player.Mall.saleInfos, b => b.tid == 701 && b.boxType == 2);
                int diamonds = Items.GetDiamondNum();
                StandInPlayer.RunSeconds(1f);
                Click(result + "mapBtn");
                string pack = "UIManager/Canvas_Base/levelgiftpanel/";
                Assert.True(StandInPlayer.RunUntil(() => Active(pack + "getBtn"), 10f), "no level pack" + Seen());
                // The Text components under the pack are read directly to check that none of them
                // says "already bought".
                Assert.DoesNotContain(LanguageText("recharge_alreadybuy"), StandInPlayer.FindPath(pack).GetComponentsInChildren<Text>().Select(t => t.text));
                Order(player, pack + "getBtn");
                Assert.Equal(7, player.TradeOrders.Values.Last().type);
                Assert.Equal(701, player.TradeOrders.Values.Last().productTid);
                StandInPlayer.RunSeconds(2f);
                Assert.Equal(diamonds, Items.GetDiamondNum());
                // The unpaid pack keeps its buy button, and the diamonds stay the same.
                Assert.True(Active(pack + "getBtn"), "shown as bought" + Seen());
            });
        }

        // The hall's free reward (function 115): an advert not watched gives nothing and counts
        // nothing; its button can be tried again.
        [Fact]
        public void TheFreeRewardOfAnUnwatchedAdIsNotGiven()
        {
            InHall(() =>
            {
                string panel = "UIManager/Canvas_Base/advertpanel/";
                Click(Hall + "davertBtn");
                Assert.True(StandInPlayer.RunUntil(() => Active(panel + "adBtn"), 10f), "no free reward" + Seen());
                Assert.Equal("0/1", Text(panel + "countText"));
                Assert.Equal("5", Text(panel + "rewardNum"));
                GameServer.Player player = TestSetup.ServerPlayer();
                int diamonds = Items.GetDiamondNum();
                StandInPlayer.RunSeconds(1f);
                // Two rounds show that the button can be tried again, and that neither attempt
                // gives diamonds or counts a watch.
                for (int i = 0; i < 2; i++)
                {
                    Click(panel + "adBtn");
                    StandInPlayer.RunSeconds(1.5f);
                    Assert.Equal(diamonds, Items.GetDiamondNum());
                    Assert.Equal(0, player.Ad.mainAdWatchCount);
                    Assert.Equal("0/1", Text(panel + "countText"));
                }
                Click(panel + "closeBtn");
                Assert.True(StandInPlayer.RunUntil(() => !Active(panel + "closeBtn"), 10f), "free reward stays" + Seen());
            });
        }

        // A buy: its button, then the payment choice's confirm; the order the server made (never paid).
        private static void Order(GameServer.Player player, string button)
        {
            // The count is taken before the click, so the wait below needs exactly one new order.
            // Callers then read it as TradeOrders.Values.Last().
            int orders = player.TradeOrders.Count;
            StandInPlayer.Execute("wait 1");
            Click(button);
            // The buy button opens the payment choice, and its confirm is what makes the server
            // create the order.
            Assert.True(StandInPlayer.RunUntil(() => Active(Pay), 10f), "no payment choice" + Seen());
            StandInPlayer.Execute("wait 1");
            Click(Pay);
            Assert.True(StandInPlayer.RunUntil(() => player.TradeOrders.Count == orders + 1, 10f), "no order" + Seen());
        }

        private static string UtilCurrency()
        {
            // The currency prefix comes from the game's own UI helper, so the price checks don't
            // depend on a fixed symbol.
            return Assets.Scripts.UI.UtilUI.GetCurrencyType();
        }

        private static Assets.Scripts.GameServer.Network.UserData.DataItemInfo Items
        {
            // The item data is read from GameDataManager on each access, so every read gives the
            // current counts.
            get { return GameDataManager.Instance.GetDataItem; }
        }

        private static ServerManager TSingleBehaviourServer()
        {
            // This is the ServerManager taken through the TSingle singleton, used here to register
            // and unregister message callbacks.
            return UDCore.UD.Single.TSingle<ServerManager>.Instance;
        }

        // A text on the tip layer (a roll word lasts a frame or so: its animation has no length).
        private static bool Said(string words)
        {
            GameObject tip = StandInPlayer.FindPath("UIManager/Canvas_Tip");
            // Passing true includes inactive children, so a tip word counts even while it is
            // hidden between the frames of its animation.
            return tip.GetComponentsInChildren<Text>(true).Any(t => t.text == words);
        }

        private static void OpenMall()
        {
            Click(Hall + "mallBtn");
            // The first diamond pack's button is the sign that the mall has opened with its goods.
            Assert.True(StandInPlayer.RunUntil(() => Active(Mall + "damondView/contant/item(Clone)/Button"), 10f), "no mall" + Seen());
            StandInPlayer.Execute("wait 1");
        }

        // From the start to the hall of the run's guest.
        private static void InHall(Action job)
        {
            Run(() =>
            {
                // Start(true) goes through the login screen, where the guest button is clicked.
                Start(true);
                Assert.True(ReadyAfter(() => Click("UIManager/Canvas_Base/login/LoginType/guestLoginBtn")), "no game" + Seen());
                // The mall button marks the hall as ready, waited for for up to 30 s.
                Assert.True(StandInPlayer.RunUntil(() => Active(Hall + "mallBtn"), 30f), "no hall" + Seen());
                // The hall's fade-in and a new player's intro, over before a user clicks.
                StandInPlayer.Execute("wait 10");
                try
                {
                    // The job runs inside try, so the pay handler is cleared even when one of its
                    // assertions throws.
                    job();
                }
                finally
                {
                    // The mall's minute checks, which each game init starts again, stop with the
                    // game (as its restart clears them), not in the next test's kitchen.
                    Assets.Scripts.FrameWork.Managers.Pay.PayHandler.Instance.Clear();
                }
            });
        }
    }
}
