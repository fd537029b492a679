using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Viewer.DungeonMap;
using Assets.Scripts.UpSDK;
using UnityEngine;
using Xunit;
using static Game.Tests.LoginJobTests;

namespace Game.Tests
{
    // The chapter map's ad spot (issue 16) from the start: a player at level 1 has function 115
    // (Class_unlock) and the first Class_mapad row's spot, which chapter 1's map puts on its first
    // page (Class_mapdapos). The shipped tables and placeholders; the ad stand-in answers "not watched".
    public class MapAdJobTests
    {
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
    }
}
