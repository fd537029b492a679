using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Viewer.DungeonMap;
using Assets.Scripts.UpSDK;
using GameServer;
using UnityEngine;
using Xunit;
using static Game.Tests.LoginJobTests;
using static Game.Tests.MapJobTests;

namespace Game.Tests
{
    // The chapter map's ad spot and chests from the start: a player at level 1 has
    // function 115 (Class_unlock) and the first Class_mapad row's spot, which chapter 1's map puts on
    // its first page (Class_mapdapos); the map's gift positions hold chapter 1's two chests (tasks
    // 201 and 202), open from 0 and from 99 of its item 11. The shipped tables and placeholders; the ad stand-in
    // answers "not watched".
    public class MapAdJobTests
    {
        private const string Chest = "UIManager/Canvas_Dungeon/dungeonMapPanel/scrollView/content/dungeonContent/DungeonSlotPos_map1(Clone)/_lstGiftPos[{0}]/ChapterGiftSlot_map1(Clone)/btn";
        private const string Spot = "UIManager/Canvas_Dungeon/dungeonMapPanel/scrollView/content/mapBkSlot_1/mapBk_1_1/mapAdSlot(Clone)/btn";

        [Fact]
        public void TheMapsAdSpotShowsAndAnAdNotWatchedGivesNothing()
        {
            Run(() =>
            {
                ReturningGuest();
                Assert.Contains(115, GameDataManager.Instance.GetDataFunctionInfo.GetFunctionInfo());
                Assert.True(StandInPlayer.RunUntil(() => Active(Spot), 10f), "no ad spot" + Seen());
                int gold = GameDataManager.Instance.GetDataItem.GetGoldNum();
                List<bool> results = new List<bool>();
                EventMgr.CoreEventDelegate<DataADCallBack> onResult = e => results.Add(e.Data.Result);
                EventMgr.Instance.AddEventListener(EnumEventType.ET_AD_RESULT, onResult);
                try
                {
                    DungeonMapPanel map = (DungeonMapPanel)UIManager.Instance.GetUI(PanelViewName.DungeonMapPanel);
                    Assert.True(StandInPlayer.RunUntil(() => !map.isFade && map.CheckMainInterCanclick(), 5f), "the map is busy" + Seen());
                    Assert.Equal("clicked " + Spot, StandInPlayer.Execute("click " + Spot));
                    // Not watched: the map takes clicks again, no reward box, no gold, the spot stays.
                    Assert.True(StandInPlayer.RunUntil(() => results.Count == 1 && !map.isFade, 5f), "no ad answer" + Seen());
                    Assert.False(results[0]);
                    StandInPlayer.RunSeconds(1f);
                    Assert.Null(StandInPlayer.FindPath("UIManager/Canvas_Tip/getRewardPanel"));
                    Assert.Equal(gold, GameDataManager.Instance.GetDataItem.GetGoldNum());
                    Assert.True(Active(Spot));
                }
                finally
                {
                    EventMgr.Instance.RemoveEventListener(EnumEventType.ET_AD_RESULT, onResult);
                }
            });
        }

        // A chest short of its count says how many are had and needed; an open one gives its
        // task's gift (two of item 11) once: after a restart its second request is refused.
        [Fact]
        public void ALockedChestShowsItsCountAndAnOpenOneGivesItsGiftOnce()
        {
            Run(() =>
            {
                ReturningGuest();
                TestSetup.ServerPlayer().TakenLevelGifts.Remove("chapter_1");
                Assert.True(StandInPlayer.RunUntil(() => Active(string.Format(Chest, 1)), 10f), "no chest" + Seen());
                DungeonMapPanel map = (DungeonMapPanel)UIManager.Instance.GetUI(PanelViewName.DungeonMapPanel);
                int items = GameDataManager.Instance.GetDataItem.GetItemCount(11);
                Assert.True(Said(LanguageText("msg_chaptererror") + map.curItemNum + "/99", () => MapClick(string.Format(Chest, 1))), "no count" + Seen());
                MapClick(string.Format(Chest, 0));
                Assert.True(StandInPlayer.RunUntil(() => Active("UIManager/Canvas_Tip/getRewardPanel/getBtn"), 5f), "no reward box" + Seen());
                Assert.Equal("x2", Text("UIManager/Canvas_Tip/getRewardPanel/contect/rewardItem(Clone)/numText"));
                Assert.Equal(items + 2, GameDataManager.Instance.GetDataItem.GetItemCount(11));

                Assert.True(ReadyAfter(() => Start(false)), "no auto-login" + Seen());
                Assert.True(StandInPlayer.RunUntil(() => Active(string.Format(Chest, 0)), 30f), "no chest" + Seen());
                Assert.True(Said(string.Format(LanguageText("msg_chapterunlockerror"), 201, ""), () => MapClick(string.Format(Chest, 0))), "no refusal" + Seen());
                Assert.Equal(items + 2, GameDataManager.Instance.GetDataItem.GetItemCount(11));
            });
        }
    }
}
