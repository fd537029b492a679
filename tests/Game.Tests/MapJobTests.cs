using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.GMMessage;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Viewer.DungeonMap;
using Assets.Scripts.UI.Viewer.MainInter;
using GameServer;
using UnityEngine;
using Xunit;
using static Game.Tests.LoginJobTests;

namespace Game.Tests
{
    // The chapter map jobs from the start: a returning guest's hall over chapter 1's map,
    // the chapter list, chapter 2 (cost 150 gold: three levels in two stages, a side level, the
    // upgrade counter 5, level 1's gift of two item 11). The shipped tables and placeholders.
    public class MapJobTests
    {
        private const string Map = "UIManager/Canvas_Dungeon/dungeonMapPanel/scrollView/content/";
        private const string List = "UIManager/Canvas_Base/changeSceneBox/scrollView/content/";
        private const string Page = Map + "mapBkSlot_1/mapBk_2_1/";

        [Fact]
        public void TheMapShowsTheLevelsAndTheChapterListsUnlockEffectIsKeptAcrossARestart()
        {
            Run(() =>
            {
                ReturningGuest();
                // Chapter 1's one level stands in view: its number, the current level, no star, open.
                Assert.True(StandInPlayer.RunUntil(() => Active(Slot(1, 1)), 10f), "no level button" + Seen());
                Assert.Equal("1", Text(Slot(1, 1) + "/indexText"));
                Assert.True(Active(Slot(1, 1) + "/curObj"));
                Assert.False(Active(Slot(1, 1) + "/lockObj") || Active(Slot(1, 1) + "/_arryStarObj[0]"));
                // The next one locked: no stars, not marked current.
                Assert.True(Active(Slot(1, 2) + "/lockObj"));
                Assert.False(Active(Slot(1, 2) + "/curObj") || Active(Slot(1, 2) + "/_arryStarObj[2]"));

                // The list marks chapter 1 for its unlock effect until it has played: a key saved
                // on the server (unlockchaptereffect) that the list reads again after a restart.
                OpenList();
                Assert.All(StandInPlayer.FindPath("UIManager/Canvas_Base/changeSceneBox").GetComponentsInChildren<ChapterSlot>(), s => Assert.Equal("content", s.transform.parent.name));
                Assert.True(ChapterSlotAt(0).needUnlock);
                Click(List + "0/btn");
                Assert.True(StandInPlayer.RunUntil(() => !ChapterSlotAt(0).needUnlock, 5f));
                Click("UIManager/Canvas_Base/changeSceneBox/closeBtn");
                Assert.True(StandInPlayer.RunUntil(() => StandInPlayer.FindPath("UIManager/Canvas_Base/changeSceneBox") == null, 5f));
                Assert.True(ReadyAfter(() => Start(false)), "no auto-login" + Seen());
                Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Base/mainInterFace/setBtn"), 30f), "no hall" + Seen());
                OpenList();
                Assert.True(StandInPlayer.RunUntil(() => ChapterSlotAt(0).nameText.text != "", 5f));
                StandInPlayer.RunSeconds(1f);
                Assert.False(ChapterSlotAt(0).needUnlock);
            });
        }

        [Fact]
        public void AChapterIsBoughtChosenAndItsStagesSideLevelCounterAndGiftOpen()
        {
            Run(() =>
            {
                ReturningGuest();
                List<bool> curtain = new List<bool>();
                EventMgr.CoreEventDelegate<bool> onCurtain = e => curtain.Add(e.Data);
                EventMgr.Instance.AddEventListener(EnumEventType.ET_Scene_StatusChange, onCurtain);
                try
                {
                    // Short of the 150 gold: the server's error, nothing bought.
                    int gold = GameDataManager.Instance.GetDataItem.GetGoldNum();
                    Gm("AddItem", "1", (100 - gold).ToString());
                    Assert.True(StandInPlayer.RunUntil(() => GameDataManager.Instance.GetDataItem.GetGoldNum() == 100, 5f));
                    // None of item 11 (a chapter chest of an earlier test may have given some).
                    Gm("AddItem", "11", (-GameDataManager.Instance.GetDataItem.GetItemCount(11)).ToString());
                    Assert.True(StandInPlayer.RunUntil(() => GameDataManager.Instance.GetDataItem.GetItemCount(11) == 0, 5f));
                    OpenList();
                    Assert.Equal("150", Text(List + "1/costText"));
                    Assert.True(Active(List + "1/lockObj"));
                    Assert.Equal("clicked " + List + "1/btn", StandInPlayer.Execute("click " + List + "1/btn"));
                    Assert.True(Said("ERROR_MONEY_NOT_ENOUGH"), "no error" + Seen());
                    Assert.False(GameDataManager.Instance.GetDataChapter.IsUnlock(2));

                    // With the gold: bought (150 paid), chosen, the curtain closes and opens on
                    // chapter 2's map: level 1 current, level 2 locked, level 3 (stage 2) being built.
                    Gm("AddItem", "1", "100");
                    Assert.True(StandInPlayer.RunUntil(() => GameDataManager.Instance.GetDataItem.GetGoldNum() == 200, 5f));
                    Click(List + "1/btn");
                    Assert.True(StandInPlayer.RunUntil(() => Active(Slot(2, 3)), 10f), "no chapter 2 map" + Seen());
                    Assert.Equal(50, GameDataManager.Instance.GetDataItem.GetGoldNum());
                    Assert.Equal(2, GameDataManager.Instance.GetDataPlayer.currentShop);
                    Assert.True(StandInPlayer.RunUntil(() => curtain.Count == 2, 5f));
                    Assert.Equal(new[] { false, true }, curtain);
                    Assert.True(Active(Slot(2, 1) + "/curObj"));
                    Assert.True(Active(Slot(2, 2) + "/lockObj"));
                    Assert.True(Active(Slot(2, 3) + "/buildingObj"));

                    // Level 1's gift: refused before the level is won (the message names its task,
                    // 201), given once after (two of item 11), then gone from the button.
                    string refused = string.Format(LanguageText("msg_chapterunlockerror"), 201, "");
                    Assert.True(Said(refused, () => MapClick(Slot(2, 1) + "/rewardBtn")), "no gift error" + Seen());
                    // Level 2-1 played in chapter 2's kitchen: each of its two customers served a
                    // baked cake, the level is won and its next goes back to the map.
                    MapClick(Slot(2, 1) + "/slotBtn");
                    string play = "UIManager/Canvas_Base/levelwindowpanel/BtnPlay";
                    Assert.True(StandInPlayer.RunUntil(() => Active(play), 10f), "no level window" + Seen());
                    StandInPlayer.RunSeconds(1f);
                    Click(play);
                    string kitchen = "UIManager/Canvas_Base/kitchen_2_1/";
                    foreach (string guest in new[] { "client_1", "client_2" })
                    {
                        Assert.True(StandInPlayer.RunUntil(() => KitchenJobTests.Seated(guest, kitchen), 30f), "no customer" + Seen());
                        Click(kitchen + "batter");
                        StandInPlayer.RunSeconds(3.2f);
                        Click(kitchen + "oven/stoveItem[0]");
                    }
                    string next = "UIManager/Canvas_complete/completepanel/objWin/nextBtn";
                    Assert.True(StandInPlayer.RunUntil(() => Active(next), 30f), "not won" + Seen());
                    StandInPlayer.RunSeconds(1f);
                    Click(next);
                    Assert.True(StandInPlayer.RunUntil(() => Active(Slot(2, 1) + "/_arryStarObj[0]") && Active(Slot(2, 2) + "/curObj"), 10f), "no star" + Seen());
                    MapClick(Slot(2, 1) + "/rewardBtn");
                    Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Tip/getRewardPanel/getBtn"), 5f), "no reward box" + Seen());
                    Assert.Equal("x2", Text("UIManager/Canvas_Tip/getRewardPanel/contect/rewardItem(Clone)/numText"));
                    StandInPlayer.RunSeconds(0.5f);
                    Click("UIManager/Canvas_Tip/getRewardPanel/getBtn");
                    Assert.True(StandInPlayer.RunUntil(() => StandInPlayer.FindPath("UIManager/Canvas_Tip/getRewardPanel") == null, 5f), "the box stays" + Seen());
                    Assert.Equal(2, GameDataManager.Instance.GetDataItem.GetItemCount(11));
                    Assert.False(Active(Slot(2, 1) + "/GetItem1"));

                    // The side level wants one item 11, the second stage and its counter two: all open now.
                    Assert.Equal("2/1", Text(Page + "_lstSpecialDungeonSlot[0]/unLockText"));
                    MapClick(Page + "_lstSpecialDungeonSlot[0]/slotBtn");
                    Assert.True(StandInPlayer.RunUntil(() => !Active(Page + "_lstSpecialDungeonSlot[0]/lockObj"), 5f), "side level locked" + Seen());
                    Assert.Contains(1, GameDataManager.Instance.ExUserData.chapter.GetChapterDataList()[2].unLockSiders);
                    Assert.Equal("2/2", Text(Page + "_lstDungeonUpgradeSlot[0]/unLockText"));
                    MapClick(Slot(2, 3) + "/slotBtn");
                    Assert.True(StandInPlayer.RunUntil(() => Active(Slot(2, 3) + "/lockObj") && Active(Page + "_lstDungeonUpgradeSlot[0]/unLockObj"), 5f), "stage 2 locked" + Seen());
                    Assert.Equal(2, GameDataManager.Instance.ExUserData.chapter.GetChapterDataList()[2].curTage);
                    Assert.Contains(5, GameDataManager.Instance.ExUserData.chapter.GetChapterDataList()[2].unLockUpgradeSlot);
                    Assert.Equal("3", Text(Slot(2, 3) + "/indexText"));
                }
                finally
                {
                    // Back to chapter 1 for the tests after this one, the curtain open again.
                    if (GameDataManager.Instance.GetDataPlayer.currentShop == 2)
                    {
                        int changes = curtain.Count;
                        DungeonMapAnimManager.Instance.ChangeScene(1, null);
                        StandInPlayer.RunUntil(() => Active(Slot(1, 1)) && curtain.Count == changes + 2, 10f);
                    }
                    EventMgr.Instance.RemoveEventListener(EnumEventType.ET_Scene_StatusChange, onCurtain);
                }
            });
        }

        // From the 2D restaurant's screen: its chapter button's list, chapter 2 bought there and
        // chosen; the curtain closes, the scene is rebuilt for shop 2 and opens again, with its preview
        // and its building list.
        [Fact]
        public void AChapterChosenFromTheShopScreenRebuildsTheScene()
        {
            Run(() =>
            {
                ReturningGuest();
                TestSetup.ServerPlayer().Chapters.Remove(2);
                TestSetup.ServerPlayer().Shops.Remove(2);
                // Shop 1's income ready: once its update is answered, its button shows it, not its countdown.
                Player p = RestaurantJobTests.InShop(0, 0, GameDataManager.OutputPreTime + 60);
                Assert.True(StandInPlayer.RunUntil(() => !Active("UIManager/Canvas_Base/shopInterFace/IncomeBtn/TickTip"), 5f), "no income" + Seen());
                Gm("AddItem", "1", "50");
                Assert.True(StandInPlayer.RunUntil(() => GameDataManager.Instance.GetDataItem.GetGoldNum() == 150, 5f));
                List<bool> curtain = new List<bool>();
                EventMgr.CoreEventDelegate<bool> onCurtain = e => curtain.Add(e.Data);
                EventMgr.Instance.AddEventListener(EnumEventType.ET_Scene_StatusChange, onCurtain);
                try
                {
                    Click("UIManager/Canvas_Base/shopInterFace/changeSceneBtn");
                    Assert.True(StandInPlayer.RunUntil(() => Active(List + "1/btn") && !((ChangeSceneBox)UIManager.Instance.GetUI(PanelViewName.ChangeSceneBox)).isFade, 5f), "no chapter list" + Seen());
                    Click(List + "1/btn");
                    Assert.True(StandInPlayer.RunUntil(() => curtain.Count == 2, 10f), "no curtain" + Seen());
                    Assert.Equal(new[] { false, true }, curtain);
                    Assert.Equal(2, GameDataManager.Instance.GetDataPlayer.currentShop);
                    Assert.Equal(2, p.Base.chapterId);
                    Assert.Equal(0, p.Count(1));
                    Assert.True(Active("UIManager/Canvas_Base/shopInterFace/decorationBtn"), Seen());
                    // Shop 2's starting floor, and its income update answered: the countdown.
                    Assert.True(StandInPlayer.RunUntil(() => Active("SceneRoot/ObjectRoot/s2_floor") && Active("UIManager/Canvas_Base/shopInterFace/IncomeBtn/TickTip"), 5f), "no floor or income" + Seen());
                    // Its preview shows its table still to build and goes back; the table built.
                    StandInPlayer.RunSeconds(2f);
                    Click("UIManager/Canvas_Base/shopInterFace/showAllBtn");
                    Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Base/shopShowAllPanel/backButton") && Active("SceneRoot/ObjectRoot/s2_table"), 10f), "no preview" + Seen());
                    StandInPlayer.RunSeconds(1f);
                    Click("UIManager/Canvas_Base/shopShowAllPanel/backButton");
                    Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Base/shopInterFace/decorationBtn") && !Active("SceneRoot/ObjectRoot/s2_table"), 10f), "no shop" + Seen());
                    p.Items[9] = 100;
                    StandInPlayer.RunSeconds(1f);
                    Click("UIManager/Canvas_Base/shopInterFace/decorationBtn");
                    string buy = "UIManager/Canvas_Base/Scene2DBuildingPanel/scrollView/content/0/box/BuyButton";
                    Assert.True(StandInPlayer.RunUntil(() => Active(buy), 10f), "no building list" + Seen());
                    Click(buy);
                    Assert.True(StandInPlayer.RunUntil(() => Active("SceneRoot/ObjectRoot/s2_table") && Active("UIManager/Canvas_Base/shopInterFace/decorationBtn"), 10f), "not built" + Seen());
                    Assert.Contains(p.Shops[2].buildings, b => b.tid == 2101);
                    Assert.Equal(0, p.Count(9));
                }
                finally
                {
                    // The later tests start in chapter 1.
                    p.Base.chapterId = 1;
                    EventMgr.Instance.RemoveEventListener(EnumEventType.ET_Scene_StatusChange, onCurtain);
                }
            });
        }

        private static string Slot(int chapter, int n)
        {
            return Map + "dungeonContent/DungeonSlotPos_map" + chapter + "(Clone)/_lstDungeonPos[" + (n - 1) + "]/DungeonSlot" + n;
        }

        // The chapter list, as its opener (the hall's changeSceneBtn, which the hall keeps hidden) shows it.
        private static void OpenList()
        {
            MainInterFace main = (MainInterFace)UIManager.Instance.GetUI(PanelViewName.MainInterFace);
            Assert.True(StandInPlayer.RunUntil(() => main.canClickBtn && !main.isFade, 5f));
            main.ClickChangeSceneBtn();
            Assert.True(StandInPlayer.RunUntil(() => Active(List + "1/btn") && !((ChangeSceneBox)UIManager.Instance.GetUI(PanelViewName.ChangeSceneBox)).isFade, 5f), "no chapter list" + Seen());
        }

        private static ChapterSlot ChapterSlotAt(int index)
        {
            return StandInPlayer.FindPath(List + index).GetComponent<ChapterSlot>();
        }

        // A click on the map once it takes clicks again (its effects and requests over).
        internal static void MapClick(string path)
        {
            DungeonMapPanel map = (DungeonMapPanel)UIManager.Instance.GetUI(PanelViewName.DungeonMapPanel);
            Assert.True(StandInPlayer.RunUntil(() => !map.isFade && map.CheckMainInterCanclick(), 5f), "the map is busy" + Seen());
            Assert.Equal("clicked " + path, StandInPlayer.Execute("click " + path));
        }

        // The settings panel's GM command, as it sends it.
        private static void Gm(string cmd, params string[] args)
        {
            Data_C2S_GMMessage gm = new Data_C2S_GMMessage { cmd = cmd };
            gm.Args.AddRange(args);
            ServerManager.Instance.SendMessage(new Message_C2S_GMMessage(gm));
        }

        // A rising message with that text shows (the roll word lasts a frame or two).
        internal static bool Said(string text, System.Action act = null)
        {
            act?.Invoke();
            return StandInPlayer.RunUntil(() => StandInPlayer.Show("UIManager/Canvas_Tip").Contains(text), 5f);
        }
    }
}
