using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.UI;
using UnityEngine;
using Xunit;
using static Game.Tests.LoginJobTests;

namespace Game.Tests
{
    // Kitchen jobs (issue 17) from the program's start: a new player's level 101 played with the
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
            // The server credited what the kitchen counted; the income row starts at the two
            // cakes' prices, without the tips.
            Assert.Equal(gold + kitchen.MainUI.GainCount, GameDataManager.Instance.GetDataItem.GetGoldNum());
            UnityEngine.UI.Text income = GameObject.Find(result + "objWin/RewardRoot").GetComponentInChildren<UnityEngine.UI.Text>();
            Assert.Equal("60", income.text);
            // Next: the map, and the window of the slot's next level (its second star's).
            StandInPlayer.RunSeconds(1f);
            Click(result + "objWin/nextBtn");
            Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Base/levelwindowpanel/BtnPlay"), 20f), "no next level" + Seen());
            Assert.Equal("1-2", Text("UIManager/Canvas_Base/levelwindowpanel/TextTitle"));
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
                GameServer.Account account;
                TestSetup.StartServer().Accounts.CheckToken(CacheUserData.Account, CacheUserData.Token, out account);
                account.Player.Base.infinityHPTime = 0;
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
        // continue starts it again; quit tells the server, whose reply leaves the level.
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
                StandInPlayer.RunSeconds(1f);
                Click(window);
                Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Base/kitchen_1_1"), 10f), "no level" + Seen());
                string pause = "UIManager/Canvas_Base/kitchenspanel_mainui/btnPause";
                string box = "UIManager/Canvas_Base/kitchenspanel_pause/";
                StandInPlayer.RunSeconds(1f);
                Click(pause);
                Assert.True(StandInPlayer.RunUntil(() => Active(box + "continueBtn"), 5f), "no pause box" + Seen());
                Assert.Equal(0f, Time.timeScale);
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
            });
        }

        // The settings panel's GM command, as it sends it.
        private static void Gm(string cmd, params string[] args)
        {
            Assets.Scripts.GameServer.Content.GMMessage.Data_C2S_GMMessage gm = new Assets.Scripts.GameServer.Content.GMMessage.Data_C2S_GMMessage { cmd = cmd };
            gm.Args.AddRange(args);
            Assets.Scripts.GameServer.ServerManager.Instance.SendMessage(new Assets.Scripts.GameServer.Content.GMMessage.Message_C2S_GMMessage(gm));
        }

        // The customer sits at its place, done walking in.
        private static bool Seated(string name)
        {
            GameObject customer = StandInPlayer.FindPath(Kitchen + "clientsRoots/" + name);
            return customer != null && customer.GetComponent<KitchensClientItemNew>().isIn;
        }
    }
}
