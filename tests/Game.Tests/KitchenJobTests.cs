using System.Linq;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.KitchensLevelWindow;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.UI;
using UnityEngine;
using Xunit;
using static Game.Tests.LoginJobTests;

namespace Game.Tests
{
    // Kitchen jobs from the program's start: a new player's level 101 played with the
    // kitchen's tools, up to the server's settlement and the result screen.
    public class KitchenJobTests
    {
        private const string Kitchen = "UIManager/Canvas_Base/kitchen_1_1/";
        private const string Goal = "UIManager/Canvas_Base/kitchenspanel_mainui/targetItem/numTex";

        // Level 101: two customers each order cake 1001; the batter puts its material in the oven,
        // which bakes it in 3 s (tool 102's MakingTime); the baked cake served pays 30 and a tip.
        [Fact]
        public void ANewPlayersFirstLevelIsBakedServedAndSettled()
        {
            Run(Play);
        }

        private static void Play()
        {
            // A new player (the device's guest may have played), through level 101's tutorial first.
            RookieJobTests.NewPlayer();
            string rookie = "UIManager/Canvas_Rookie/rookiepanel/";
            Assert.True(StandInPlayer.RunUntil(() => Active(rookie + "uiRookiTip"), 30f), "no tutorial" + Seen());
            foreach (string tap in new[] { rookie + "btnAllSreen", "UIManager/Canvas_Base/kitchenspanel_mainui/objGuide", rookie + "btnAllSreen" })
            {
                StandInPlayer.RunSeconds(0.3f);
                Click(tap);
            }
            Assert.True(StandInPlayer.RunUntil(() => Seated("client_1"), 30f), "no customer" + Seen());
            KitchensPanelNew kitchen = (KitchensPanelNew)UIManager.Instance.GetUI("kitchen_1_1");
            Assert.Equal("0 / 40", Text(Goal));
            int gold = GameDataManager.Instance.GetDataItem.GetGoldNum();
            int pieces = GameDataManager.Instance.ExUserData.Illustration.GetDebrisNumByID(1);

            Click(Kitchen + "batter");
            // A second batter while the oven bakes is refused, a tap on the unbaked cake serves nothing.
            Click(Kitchen + "batter");
            StandInPlayer.RunSeconds(1f);
            Click(Kitchen + "oven/stoveItem[0]");
            Assert.Equal("0 / 40", Text(Goal));
            StandInPlayer.RunSeconds(2.2f);
            Click(Kitchen + "oven/stoveItem[0]");
            int first = kitchen.MainUI.GainCount;
            Assert.True(first > 30, Text(Goal));
            Assert.Equal(first + " / 40", Text(Goal));

            // The second customer; its cake completes the level, which the server settles.
            Assert.True(StandInPlayer.RunUntil(() => Seated("client_2"), 20f), "no second customer" + Seen());
            Click(Kitchen + "batter");
            StandInPlayer.RunSeconds(3.2f);
            Click(Kitchen + "oven/stoveItem[0]");
            string result = "UIManager/Canvas_complete/completepanel/";
            Assert.True(StandInPlayer.RunUntil(() => Active(result + "objWin"), 30f), "no result" + Seen());
            Assert.False(Active(result + "objLose"));
            Assert.DoesNotContain(LanguageText("complete_failed"), StandInPlayer.Show("UIManager/Canvas_complete"));
            // The server credited what the kitchen counted; the income row starts at the two
            // cakes' prices, without the tips.
            Assert.Equal(gold + kitchen.MainUI.GainCount, GameDataManager.Instance.GetDataItem.GetGoldNum());
            UnityEngine.UI.Text income = GameObject.Find(result + "objWin/RewardRoot").GetComponentInChildren<UnityEngine.UI.Text>();
            Assert.Equal("60", income.text);
            // The win and its two cakes count for the seven-day goals: "a level won" done, "20 dishes served" at 2.
            Assert.Equal(1, GameDataManager.Instance.GetDataSevenDayQuest.GetSevenDayQuestInfo()[1].Status);
            Assert.Equal(2, GameDataManager.Instance.GetDataSevenDayQuest.GetSevenDayQuestInfo()[2].Progress);
            // The win's two guests of type 1 count in the handbook, and are saved: the next login reads them back.
            Assert.Equal(pieces + 2, UserDataBase.Load<DataIllustration>().GetDebrisNumByID(1));
            // Next: the map, and the window of the level the win opened (the second slot's first).
            StandInPlayer.RunSeconds(1f);
            Click(result + "objWin/nextBtn");
            Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Base/levelwindowpanel/BtnPlay"), 20f), "no next level" + Seen());
            Assert.Equal("2-1", Text("UIManager/Canvas_Base/levelwindowpanel/TextTitle"));
            Assert.DoesNotContain("Please set", Text("UIManager/Canvas_Base/levelwindowpanel/rewardText"));
            // 2-1 has no time limit or special condition: no tip of either to tap.
            KitchensWindowPanel next = GameObject.Find("UIManager/Canvas_Base/levelwindowpanel").GetComponent<KitchensWindowPanel>();
            Assert.False(next.modelImage.gameObject.activeInHierarchy || next.SpecialImage.gameObject.activeInHierarchy);
        }

        // The map's level button opens level 101's window (its goal, no star yet); its play button,
        // short of energy, is refused by the server (nothing taken); with the energy, the level opens
        // and the server takes the task's energy cost. The refusal's box goes to the mall.
        [Fact]
        public void TheLevelWindowOpensFromTheMapAndEntersTheLevelForItsEnergy()
        {
            Run(() =>
            {
                ReturningGuest();
                string slot = "UIManager/Canvas_Dungeon/dungeonMapPanel/scrollView/content/dungeonContent/DungeonSlotPos_map1(Clone)/_lstDungeonPos[0]/DungeonSlot1/slotBtn";
                Assert.True(StandInPlayer.RunUntil(() => Active(slot), 10f), "no level button" + Seen());
                string window = "UIManager/Canvas_Base/levelwindowpanel/";
                // Without the unlimited energy an earlier test may have bought.
                TestSetup.ServerPlayer().Base.infinityHPTime = 0;
                int full = GameDataManager.Instance.GetDataItem.GetItemCount(4);
                Gm("AddItem", "4", (2 - full).ToString());
                Assert.True(StandInPlayer.RunUntil(() => GameDataManager.Instance.GetDataItem.GetItemCount(4) == 2, 5f));
                MapJobTests.MapClick(slot);
                Assert.True(StandInPlayer.RunUntil(() => Active(window + "BtnPlay"), 10f), "no level window" + Seen());
                StandInPlayer.RunSeconds(1f);
                Click(window + "BtnPlay");
                string box = "UIManager/Canvas_Tip/MessageBoxPanel/";
                Assert.True(StandInPlayer.RunUntil(() => Active(box + "confirmBtn"), 5f), "no energy box" + Seen());
                Assert.Contains(LanguageText("tipsbox_noheart"), StandInPlayer.Show("UIManager/Canvas_Tip"));
                Assert.Equal(2, GameDataManager.Instance.GetDataItem.GetItemCount(4));
                // Its button goes to the mall's energy page, the window closed.
                Click(box + "confirmBtn");
                string mall = "UIManager/Canvas_Base/shoppingMallPanel/closeBtn";
                Assert.True(StandInPlayer.RunUntil(() => Active(mall), 5f), "no mall" + Seen());
                StandInPlayer.RunSeconds(1f);
                Click(mall);
                Assert.True(StandInPlayer.RunUntil(() => StandInPlayer.FindPath(window + "BtnPlay") == null && !Active(mall), 5f), "the window stays" + Seen());
                Gm("AddItem", "4", (full - 2).ToString());
                Assert.True(StandInPlayer.RunUntil(() => GameDataManager.Instance.GetDataItem.GetItemCount(4) == full, 5f));
                // The window's close button gives the map back.
                MapJobTests.MapClick(slot);
                Assert.True(StandInPlayer.RunUntil(() => Active(window + "closeBtn"), 10f), "no level window" + Seen());
                StandInPlayer.RunSeconds(1f);
                Click(window + "closeBtn");
                Assert.True(StandInPlayer.RunUntil(() => StandInPlayer.FindPath(window + "BtnPlay") == null, 5f), "the window stays" + Seen());
                MapJobTests.MapClick(slot);
                Assert.True(StandInPlayer.RunUntil(() => Active(window + "BtnPlay"), 10f), "no level window" + Seen());
                Assert.Equal("1-1", Text(window + "TextTitle"));
                Assert.False(Active(window + "_lstStars[0]"));
                int hp = GameDataManager.Instance.GetDataItem.GetItemCount(4);
                StandInPlayer.RunSeconds(1f);
                Click(window + "BtnPlay");
                Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Base/kitchen_1_1"), 10f), "no level" + Seen());
                Assert.True(StandInPlayer.RunUntil(() => GameDataManager.Instance.GetDataItem.GetItemCount(4) == hp - 5, 5f), "no energy taken" + Seen());
            });
        }

        // A level entered from the map's window: the pause button stops time under the pause box,
        // continue starts it again; quit tells the server, whose reply leaves the level for the map.
        [Fact]
        public void ALevelIsPausedResumedAndQuit()
        {
            Run(() =>
            {
                ReturningGuest();
                string slot = "UIManager/Canvas_Dungeon/dungeonMapPanel/scrollView/content/dungeonContent/DungeonSlotPos_map1(Clone)/_lstDungeonPos[0]/DungeonSlot1/slotBtn";
                Assert.True(StandInPlayer.RunUntil(() => Active(slot), 10f), "no level button" + Seen());
                MapJobTests.MapClick(slot);
                string window = "UIManager/Canvas_Base/levelwindowpanel/BtnPlay";
                Assert.True(StandInPlayer.RunUntil(() => Active(window), 10f), "no level window" + Seen());
                string title = Text("UIManager/Canvas_Base/levelwindowpanel/TextTitle");
                StandInPlayer.RunSeconds(1f);
                Click(window);
                Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Base/kitchen_1_1"), 10f), "no level" + Seen());
                string pause = "UIManager/Canvas_Base/kitchenspanel_mainui/btnPause";
                string box = "UIManager/Canvas_Base/kitchenspanel_pause/";
                StandInPlayer.RunSeconds(1f);
                Click(pause);
                Assert.True(StandInPlayer.RunUntil(() => Active(box + "continueBtn"), 5f), "no pause box" + Seen());
                Assert.Equal(0f, Time.timeScale);
                Assert.Equal(title, Text(box + "texLevel"));
                StandInPlayer.RunSeconds(0.5f);
                Click(box + "continueBtn");
                Assert.True(StandInPlayer.RunUntil(() => StandInPlayer.FindPath(box) == null, 5f), "the box stays" + Seen());
                Assert.True(Time.timeScale > 0f);

                StandInPlayer.RunSeconds(1f);
                Click(pause);
                Assert.True(StandInPlayer.RunUntil(() => Active(box + "quitBtn"), 5f), "no pause box" + Seen());
                StandInPlayer.RunSeconds(0.5f);
                Click(box + "quitBtn");
                Assert.True(StandInPlayer.RunUntil(() => StandInPlayer.FindPath("UIManager/Canvas_Base/kitchen_1_1") == null, 5f), "still in the level" + Seen());
                Assert.True(Time.timeScale > 0f);
                // The map the level hid is back, its level buttons taking clicks.
                Assert.True(StandInPlayer.RunUntil(() => Active(slot), 5f), "no map" + Seen());
            });
        }

        private const string Slot = "UIManager/Canvas_Dungeon/dungeonMapPanel/scrollView/content/dungeonContent/DungeonSlotPos_map1(Clone)/_lstDungeonPos[0]/DungeonSlot1/slotBtn";
        private const string Window = "UIManager/Canvas_Base/levelwindowpanel/";
        private const string MainUI = "UIManager/Canvas_Base/kitchenspanel_mainui/";

        // A new player (20 diamonds) buys boosters in level 101's window: the income bonus and the
        // no-burn, 10 diamonds each through the cost box, each picked once bought; the third is
        // refused, short of diamonds (the box offers the mall, nothing bought). The picks go with
        // the level, which the server pays them with.
        [Fact]
        public void BoostersAreBoughtInTheLevelWindowAndGoWithTheLevel()
        {
            Run(() =>
            {
                PlayerOnTheMap();
                OpenWindow();
                string cost = "UIManager/Canvas_Tip/costCoinPanel/";
                foreach (int i in new[] { 1, 0 })
                {
                    Click(Window + "_lstPropItems[" + i + "]/btn");
                    Assert.True(StandInPlayer.RunUntil(() => Active(cost + "sureBtn"), 5f), "no cost box" + Seen());
                    StandInPlayer.RunSeconds(0.5f);
                    Click(cost + "sureBtn");
                    Assert.True(StandInPlayer.RunUntil(() => Active(Window + "_lstPropItems[" + i + "]/selectedImage") && StandInPlayer.FindPath(cost) == null, 5f), "not bought" + Seen());
                    Assert.Equal(1, Item(4001 + i));
                }
                Assert.Equal(0, Item(2));
                Click(Window + "_lstPropItems[2]/btn");
                string box = "UIManager/Canvas_Tip/MessageBoxPanel/";
                Assert.True(StandInPlayer.RunUntil(() => Active(box + "cancelBtn"), 5f), "no box" + Seen());
                Assert.Equal(LanguageText("tipsbox_nores"), Text(box + "messageText"));
                Assert.Null(StandInPlayer.FindPath(cost));
                Assert.False(Active(Window + "_lstPropItems[2]/selectedImage"));
                StandInPlayer.RunSeconds(0.5f);
                Click(box + "cancelBtn");
                StandInPlayer.RunSeconds(1f);
                Click(Window + "BtnPlay");
                Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Base/kitchen_1_1"), 10f), "no level" + Seen());
                Assert.True(StandInPlayer.RunUntil(() => Item(4001) == 0 && Item(4002) == 0, 5f), "the boosters stay" + Seen());
                Assert.Equal(20, GameLevelManagerNew.Instance.UseAddition);
                Assert.True(GameLevelManagerNew.Instance.UseNoBroken);
                Assert.False(GameLevelManagerNew.Instance.UseNoCD);
            });
        }

        // In level 101 the time candy and the clear screen fill the waiting customer's patience
        // again, each taking one of its kind; the freeze, which no level unlocks (the level's item
        // list has no 2003), takes nothing.
        [Fact]
        public void InLevelPropsFillTheWaitingCustomersPatience()
        {
            Run(() =>
            {
                PlayerOnTheMap();
                Gm("AddItem", "2001", "1");
                Gm("AddItem", "2002", "1");
                Gm("AddItem", "2003", "1");
                Assert.True(StandInPlayer.RunUntil(() => Item(2001) == 1 && Item(2002) == 1 && Item(2003) == 1, 5f));
                OpenWindow();
                Click(Window + "BtnPlay");
                Assert.True(StandInPlayer.RunUntil(() => Seated("client_1"), 30f), "no customer" + Seen());
                KitchensClientItemNew customer = StandInPlayer.FindPath(Kitchen + "clientsRoots/client_1").GetComponent<KitchensClientItemNew>();
                StandInPlayer.RunSeconds(3f);
                Assert.True(customer.ClientProgress.CurProgress < 0.9f);
                Click(MainUI + "CandyButton");
                Assert.True(customer.ClientProgress.CurProgress > 0.99f);
                Assert.Equal("0", Text(MainUI + "texAddTimeProp"));
                Assert.True(StandInPlayer.RunUntil(() => Item(2001) == 0, 5f), "no candy taken" + Seen());

                StandInPlayer.RunSeconds(1f);
                float patience = customer.ClientProgress.CurProgress;
                Click(MainUI + "FreezeButton");
                StandInPlayer.RunSeconds(1f);
                Assert.True(customer.ClientProgress.CurProgress < patience);
                Assert.Equal(1, Item(2003));

                Click(MainUI + "ClearScreenButton");
                Assert.True(customer.ClientProgress.CurProgress > 0.99f);
                Assert.Equal("0", Text(MainUI + "texClearAllProp"));
                Assert.True(Active(Kitchen + "fxAllScreenRoot/fx_ui_wanneng_001_quanping(Clone)"));
                Assert.True(StandInPlayer.RunUntil(() => Item(2002) == 0, 5f), "no clear screen taken" + Seen());
            });
        }

        // Level 101 lost (its customers leave unserved, its income goal unmet) offers the revive:
        // none owned, short of its 10 diamonds it goes to the mall (nothing taken); with them, it
        // takes them and two more customers come.
        [Fact]
        public void ALostLevelIsRevivedWithMoreCustomers()
        {
            Run(() =>
            {
                PlayerOnTheMap();
                OpenWindow();
                Click(Window + "BtnPlay");
                string revive = "UIManager/Canvas_Base/kitchensuseprop/";
                // The customers' minute of walking and waiting, in longer frames.
                float step = StandInPlayer.FrameStep;
                StandInPlayer.FrameStep = 0.2f;
                try
                {
                    Assert.True(StandInPlayer.RunUntil(() => Active(revive + "objPrice"), 120f), "no revive" + Seen());
                }
                finally
                {
                    StandInPlayer.FrameStep = step;
                }
                Assert.False(Active(revive + "objOk"));
                // None owned: the count drawn red (not in a transparent colour).
                Assert.EndsWith("<color=#FF0000FF>0</color>", Text(revive + "msgOutOfClient/clientLabel"));
                Assert.Equal(new[] { LanguageText("OutOfCustomersTitle") }, Titles(revive));
                Assert.All(StandInPlayer.FindPath(revive).GetComponentsInChildren<UnityEngine.UI.Button>(), b => Assert.Contains(b.name, new[] { "objOk", "objPrice", "objAD", "closeBtn" }));
                Assert.Null(StandInPlayer.FindPath("UIManager/Canvas_complete/completepanel"));
                Gm("AddItem", "2", "-15");
                Assert.True(StandInPlayer.RunUntil(() => Item(2) == 5, 5f));
                Click(revive + "objPrice");
                string mall = "UIManager/Canvas_Base/shoppingMallPanel/closeBtn";
                Assert.True(StandInPlayer.RunUntil(() => Active(mall), 5f), "no mall" + Seen());
                Assert.Equal(5, Item(2));
                StandInPlayer.RunSeconds(1.5f);
                Click(mall);
                Gm("AddItem", "2", "15");
                Assert.True(StandInPlayer.RunUntil(() => Item(2) == 20 && !Active(mall), 5f));
                Click(revive + "objPrice");
                Assert.True(StandInPlayer.RunUntil(() => Item(2) == 10 && StandInPlayer.FindPath(revive) == null, 5f), "nothing taken" + Seen());
                Assert.Equal(4, GameLevelManagerNew.Instance.totalGameCount);
                Assert.True(StandInPlayer.RunUntil(() => Seated("client_3"), 30f), "no third customer" + Seen());
            });
        }

        // A booster picked in the window but no longer owned when the play button is pressed: the
        // server refuses the level (it takes the picks with the energy), the window says so and
        // nothing is taken.
        [Fact]
        public void ALevelWithAPickedBoosterNoLongerOwnedIsRefused()
        {
            Run(() =>
            {
                ReturningGuest();
                Gm("AddItem", "4003", "1");
                Assert.True(StandInPlayer.RunUntil(() => Item(4003) == 1, 5f));
                Assert.True(StandInPlayer.RunUntil(() => Active(Slot), 10f), "no level button" + Seen());
                OpenWindow();
                Click(Window + "_lstPropItems[2]/btn");
                Assert.True(Active(Window + "_lstPropItems[2]/selectedImage"));
                Gm("AddItem", "4003", "-1");
                Assert.True(StandInPlayer.RunUntil(() => Item(4003) == 0, 5f));
                int hp = Item(4);
                Click(Window + "BtnPlay");
                string box = "UIManager/Canvas_Tip/MessageBoxPanel/messageText";
                Assert.True(StandInPlayer.RunUntil(() => Active(box), 5f), "no refusal" + Seen());
                Assert.Contains(LorroVo.Network.Proto.ErrorCode.ERROR_ITEM_NOT_ENOUGH.ToString(), Text(box));
                Assert.Equal(hp, Item(4));
                Assert.Null(StandInPlayer.FindPath("UIManager/Canvas_Base/kitchen_1_1"));
            });
        }

        // Level 101's kitchen is chapter 1's counter, open from the start (its cost 0): the window's
        // upgrade button opens the tool upgrade screen, tool 101 to level 2 for 30 diamonds. A new player's 20 are short: the box
        // offers the mall, nothing paid; with 10 more the server takes them and tool 101 is level 2.
        // A gold cost short of gold is made up in diamonds through the coin box.
        // The screen first has the server cut the ribbon of the kitchen's tools, shown once.
        [Fact]
        public void AToolIsUpgradedFromTheLevelWindowForItsCost()
        {
            Run(() =>
            {
                PlayerOnTheMap();
                OpenWindow();
                string panel = "UIManager/Canvas_Base/upgradgepanel/";
                string item = panel + "scrollView/content/UpgradgeItem1/";
                foreach (int diamonds in new[] { 20, 30 })
                {
                    Click(Window + "upgradeBtn");
                    Assert.True(StandInPlayer.RunUntil(() => Active(item + "upBtn") && StandInPlayer.FindPath(item + "upBtn").GetComponent<UnityEngine.UI.Button>().enabled && !((Assets.Scripts.UI.Viewer.Upgradge.UpgradgePanel)UIManager.Instance.GetUI(PanelViewName.Upgradgepanel)).isFade, 10f), "no upgrade screen" + Seen());
                    Assert.Equal(diamonds < 30 ? "<color=#ff0000>30</color>" : "<color=#ffffff>30</color>", Text(item + "diamondNum"));
                    Assert.Equal(diamonds, Item(2));
                    // The unlock shown with the ribbon the server cut.
                    Assert.Contains("101", GameDataManager.Instance.ExUserData.Upgrade.GetPlayedToolIds()["1"][Class_task.Data["101"].ThemeSrot.ToString()]);
                    Click(item + "upBtn");
                    if (diamonds < 30)
                    {
                        string box = "UIManager/Canvas_Tip/MessageBoxPanel/";
                        Assert.True(StandInPlayer.RunUntil(() => Active(box + "confirmBtn"), 5f), "no box" + Seen());
                        Assert.Equal(LanguageText("tipsbox_nodiamond"), Text(box + "messageText"));
                        StandInPlayer.RunSeconds(0.5f);
                        Click(box + "confirmBtn");
                        string mall = "UIManager/Canvas_Base/shoppingMallPanel/closeBtn";
                        Assert.True(StandInPlayer.RunUntil(() => Active(mall) && StandInPlayer.FindPath(panel) == null, 5f), "no mall" + Seen());
                        Assert.Equal(1, GameDataManager.Instance.ExUserData.Upgrade.GetLvByToolsType("101"));
                        StandInPlayer.RunSeconds(1.5f);
                        Click(mall);
                        Gm("AddItem", "2", "10");
                        Assert.True(StandInPlayer.RunUntil(() => Item(2) == 30 && !Active(mall), 5f));
                        StandInPlayer.RunSeconds(1f);
                    }
                }
                Assert.True(StandInPlayer.RunUntil(() => GameDataManager.Instance.ExUserData.Upgrade.GetLvByToolsType("101") == 2, 5f), "not upgraded" + Seen());
                Assert.Equal(0, Item(2));
                Assert.Equal(2, TestSetup.ServerPlayer().Tools[101].level);
                Assert.True(StandInPlayer.RunUntil(() => Active(item + "maxObj"), 5f), "not at its top" + Seen());

                // Tool 102 costs 400 gold: with 250 the coin box prices the 150 short at 15 diamonds
                // (Class_exchange), which the server takes with the gold.
                Gm("AddItem", "1", (250 - Item(1)).ToString());
                Gm("AddItem", "2", "15");
                Assert.True(StandInPlayer.RunUntil(() => Item(1) == 250 && Item(2) == 15, 5f));
                StandInPlayer.RunSeconds(1f);
                Click(panel + "scrollView/content/UpgradgeItem2/upBtn");
                string coinBox = "UIManager/Canvas_Tip/UpgradeCoinPanel/";
                Assert.True(StandInPlayer.RunUntil(() => Active(coinBox + "okBtn"), 5f), "no coin box" + Seen());
                Assert.Equal("15", Text(coinBox + "diamondCostText"));
                StandInPlayer.RunSeconds(1f);
                Click(coinBox + "okBtn");
                Assert.True(StandInPlayer.RunUntil(() => GameDataManager.Instance.ExUserData.Upgrade.GetLvByToolsType("102") == 2, 5f), "not upgraded" + Seen());
                Assert.True(StandInPlayer.RunUntil(() => Item(1) == 0 && Item(2) == 0, 5f), "not paid" + Seen());
            });
        }

        // Level 106, the combo challenge (the second map slot's third level), in its kitchen of two
        // seats and two oven slots: two cakes baked at once, served within the combo time, chain
        // a combo of 2, whose gold the result counts.
        [Fact]
        public void TwoServesWithinTheComboTimeChainACombo()
        {
            Run(() =>
            {
                PlayerOnTheMap();
                GameServer.Player p = TestSetup.ServerPlayer();
                lock (p)
                {
                    p.Levels["1_0_1"] = new LorroVo.Network.Proto.GameLevelInfo { tid = "1_0_1", count = 1, status = 1 };
                    p.Levels["1_0_2"] = new LorroVo.Network.Proto.GameLevelInfo { tid = "1_0_2", count = 2, status = 2 };
                }
                Assert.True(ReadyAfter(() => Start(false)), "no auto-login" + Seen());
                string slot = Slot.Replace("[0]/DungeonSlot1", "[1]/DungeonSlot2");
                Assert.True(StandInPlayer.RunUntil(() => Active(slot), 30f), "no map" + Seen());
                MapJobTests.MapClick(slot);
                Assert.True(StandInPlayer.RunUntil(() => Active(Window + "BtnPlay"), 10f), "no level window" + Seen());
                StandInPlayer.RunSeconds(1f);
                Click(Window + "BtnPlay");
                string kitchen = "UIManager/Canvas_Base/kitchen_1_2/";
                Assert.True(StandInPlayer.RunUntil(() => Seated("client_1", kitchen) && Seated("client_2", kitchen), 30f), "no two customers" + Seen());
                Click(kitchen + "batter");
                Click(kitchen + "batter");
                StandInPlayer.RunSeconds(3.2f);
                Click(kitchen + "oven/stoveItem[0]");
                Click(kitchen + "oven/stoveItem[1]");
                Assert.Equal(2, ((KitchensPanelNew)UIManager.Instance.GetUI("kitchen_1_2")).ComboCount);
                string result = "UIManager/Canvas_complete/completepanel/objWin/";
                Assert.True(StandInPlayer.RunUntil(() => Active(result + "combNum"), 30f), "no result" + Seen());
                Assert.Equal("+2", Text(result + "combNum"));
            });
        }

        // A registered new player past level 101's tutorial, started again: the hall and the map.
        internal static void PlayerOnTheMap()
        {
            RookieJobTests.NewPlayer();
            string rookie = "UIManager/Canvas_Rookie/rookiepanel/";
            Assert.True(StandInPlayer.RunUntil(() => Active(rookie + "uiRookiTip"), 30f), "no tutorial" + Seen());
            foreach (string tap in new[] { rookie + "btnAllSreen", MainUI + "objGuide", rookie + "btnAllSreen" })
            {
                StandInPlayer.RunSeconds(0.3f);
                Click(tap);
            }
            Assert.True(StandInPlayer.RunUntil(() => !Active(rookie + "uiRookiTip"), 5f), "the tutorial stays" + Seen());
            Assert.True(ReadyAfter(() => Start(false)), "no auto-login" + Seen());
            Assert.True(StandInPlayer.RunUntil(() => Active(Slot), 30f), "no map" + Seen());
            string checkIn = "UIManager/Canvas_Tip/CheckInPanel/closeBtn";
            if (StandInPlayer.RunUntil(() => Active(checkIn), 3f))
            {
                StandInPlayer.RunSeconds(0.5f);
                Click(checkIn);
                StandInPlayer.RunUntil(() => !Active(checkIn), 10f);
            }
        }

        private static void OpenWindow()
        {
            MapJobTests.MapClick(Slot);
            Assert.True(StandInPlayer.RunUntil(() => Active(Window + "BtnPlay"), 10f), "no level window" + Seen());
            StandInPlayer.RunSeconds(1f);
        }

        private static int Item(int id)
        {
            return GameDataManager.Instance.GetDataItem.GetItemCount(id);
        }

        // The settings panel's GM command, as it sends it.
        private static void Gm(string cmd, params string[] args)
        {
            Assets.Scripts.GameServer.Content.GMMessage.Data_C2S_GMMessage gm = new Assets.Scripts.GameServer.Content.GMMessage.Data_C2S_GMMessage { cmd = cmd };
            gm.Args.AddRange(args);
            Assets.Scripts.GameServer.ServerManager.Instance.SendMessage(new Assets.Scripts.GameServer.Content.GMMessage.Message_C2S_GMMessage(gm));
        }

        // The customer sits at its place (in the kitchen at that path), done walking in.
        internal static bool Seated(string name, string kitchen = Kitchen)
        {
            GameObject customer = StandInPlayer.FindPath(kitchen + "clientsRoots/" + name);
            return customer != null && customer.GetComponent<KitchensClientItemNew>().isIn;
        }

        // The titles a lost level's box shows (only its cause's group shows), once its Start has
        // set its texts.
        internal static string[] Titles(string box)
        {
            StandInPlayer.RunFrames(1);
            return StandInPlayer.FindPath(box).GetComponentsInChildren<UnityEngine.UI.Text>().Where(t => t.name.StartsWith("title")).Select(t => t.text).ToArray();
        }
    }
}
