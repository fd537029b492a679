/*
 * Builds a full game init reply in memory, hands it to GameDataManager through Data_S2C_GameInit,
 * and checks that gold, items, chapters, mail and the derived HP maximum read back. It then checks
 * that one item change log updates a single count and raises ServerDataChange. The static table
 * dictionaries are replaced before InitManager, so the test controls every table row present
 * during init. Each listener is added just before the call that should raise its event and removed
 * right after, so the shared EventMgr keeps no handlers into later tests.
 */
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Content.GameInit;
using LorroVo.Network.Proto;
using UnityEngine;
using Xunit;
using LogType = LorroVo.Network.Proto.LogType;

namespace Game.Tests
{
    // The player's data as the server's game init reply and change logs give it to GameDataManager.
    public class GameDataTests
    {
        // What a real server always sends: every sub-message present, lists possibly empty.
        private static GameInitResponse Reply()
        {
            GameInitResponse reply = new GameInitResponse
            {
                errorCode = ErrorCode.ERROR_OK,
                baseInfo = new PlayerBaseInfo { uid = 77, level = 1, chapterId = 1 },
                dailyQuestData = new DailyQuestData(),
                sdgData = new SevenDayGoalData(),
                signData = new SignData(),
                orderData = new OrderData(),
                guideData = new GuideData(),
                illusData = new IllusData { chefLvInfo = new ChefLvInfo(), chefGiftInfo = new ChefGiftInfo() },
                adData = new AdData(),
                activityData = new ActivityData { energyData = new EnergyData() },
                mallData = new MallData(),
                miscData = new MiscData { ngpData = new NgpData(), piggyData = new PiggyData() },
            };
            // Item tid 1 is read back as the gold total (500) and tid 101 as an ordinary item
            // count (3).
            reply.itemData.Add(new ItemInfo { tid = 1, count = 500 });
            reply.itemData.Add(new ItemInfo { tid = 101, count = 3 });
            // Chapter 1 with unlocked phase 2 is read back as UnlockTages [2].
            ChapterInfo chapter = new ChapterInfo { tid = 1 };
            chapter.unlockedPhase.Add(2);
            reply.chapterData.Add(chapter);
            reply.mailData.Add(new MailInfo { uid = 9001 });
            return reply;
        }

        [Fact]
        public void AGameInitReplyIsReadBackAndAnItemLogChangesItsCount()
        {
            StandInPlayer.BeginScene("test");
            // actionmax 30 is the base that the level row's ApMaxIncrease adds to.
            Class_gameparameter.Data = new Dictionary<string, Class_gameparameter> { ["actionmax"] = new Class_gameparameter { ID = "actionmax", Value = 30 },
                ["doublecoin_time"] = new Class_gameparameter { ID = "doublecoin_time", Value = 0 }, ["SignAdsRewardTimes"] = new Class_gameparameter { ID = "SignAdsRewardTimes", Value = 0 } };
            Class_advertisement.Data = new Dictionary<int, Class_advertisement>();
            Class_mapdapos.Data = new Dictionary<int, Class_mapdapos>();
            // Worked number for the HpMax assertion: actionmax 30 plus this row's ApMaxIncrease 2
            // gives 32.
            Class_level.Data = new Dictionary<int, Class_level> { [1] = new Class_level { Level = 1, Exp = 100, ApMaxIncrease = 2, Reward = new Struct_Burst2Int[0] } };
            Class_chapter.Data = new Dictionary<string, Class_chapter>();
            bool ready = false;
            List<LogType> changed = new List<LogType>();
            // The handler stores the event's data, so ready is true only if DataReady carried
            // true, not merely if it was raised.
            EventMgr.CoreEventDelegate<bool> onReady = e => ready = e.Data;
            EventMgr.CoreEventDelegate<LogType> onChange = e => changed.Add(e.Data);
            GameDataManager data = GameDataManager.Instance;

            EventMgr.Instance.AddEventListener(EnumEventType.GameDataManager_DataReady, onReady);
            // The reply is wrapped in a GameInitMessage and then in Data_S2C_GameInit before
            // InitManager reads it.
            data.InitManager(new Data_S2C_GameInit(new GameInitMessage { response = Reply() }));
            EventMgr.Instance.RemoveEventListener(EnumEventType.GameDataManager_DataReady, onReady);

            Assert.True(ready);
            Assert.Equal(32, GameDataManager.HpMax.GetValue);
            Assert.Equal(500, data.GetDataItem.GetGoldNum());
            Assert.Equal(3, data.GetDataItem.GetItemCount(101));
            Assert.Equal(new[] { 2 }, data.GetDataChapter.GetChapterInfo(1).UnlockTages);
            Assert.Equal(9001, Assert.Single(data.GetDataMail.mailInfos).uid);

            LogEntries push = new LogEntries();
            // The log carries a count of 8 for tid 101; the assertion below expects 8 rather than
            // 3 + 8 = 11, so the log's count replaces the stored one.
            push.entries.Add(new LogEntry { Type = LogType.LT_ItemChanged, ItemChanged = new ItemChangedLog { itemInfo = new ItemInfo { tid = 101, count = 8 } } });
            EventMgr.Instance.AddEventListener(EnumEventType.ServerDataChange, onChange);
            data.UpdateManager(push);
            EventMgr.Instance.RemoveEventListener(EnumEventType.ServerDataChange, onChange);

            Assert.Equal(8, data.GetDataItem.GetItemCount(101));
            // Gold is still 500, so the log changed only the item it named.
            Assert.Equal(500, data.GetDataItem.GetGoldNum());
            // Exactly one ServerDataChange is raised, and it carries the log entry's type.
            Assert.Equal(new[] { LogType.LT_ItemChanged }, changed);
        }
    }
}
