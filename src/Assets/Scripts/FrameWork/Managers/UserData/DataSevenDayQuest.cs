/*
 * Builds and maintains the client view of a seven-day event's quests. LoadSevenDayQuestDatas
 * clears all state, reads the start time and per-quest server progress, and joins each entry with
 * its Class_7daygoal config row. Day-0 rows go into a reward map and the rest into per-day maps
 * sorted by quest id. LoadTime sets curDay from server time, and curDay decides which finished
 * quests count toward the red point. DoSevenDayQuestDataChange applies single updates and raises
 * TipPointSevenDay when the completed-but-unclaimed list gains or loses an entry, and
 * CheckRedPoint reports whether that list is non-empty.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.GameServer.Network.UserData;
using Assets.Scripts.Utils;
using UDCore.UD.Unity;
using UnityEngine;
using System.Linq;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// One quest's config joined with its progress; the code treats status 1 as finished but not
    /// yet claimed.
    /// </summary>
    public class SevenDayQuestData
    {
        public int questId; //任务Id
        public int day; //天数
        public string content; //描述
        public int questType; //任务类型
        public int num; //任务完成进度
        public int param; //参数
        public ItemFrameWork reward; //奖励 
        public int progress; //任务进度
        public int status; //任务状态 0:未完成  1:已完成  2:已领取
        public bool isDaily;//当日挑战
    }

    public class DataSevenDayQuest : UserDataBase
    {
        /// <summary>
        /// key:day，value：每天的任务，key:questId, SevenDayQuestData
        /// </summary>
        private Dictionary<int, Dictionary<int, SevenDayQuestData>> _dcSevenDayQuestData = new Dictionary<int, Dictionary<int, SevenDayQuestData>>();
        /// <summary>
        /// key:questId, SevenDayQuestData
        /// </summary>
        private Dictionary<int, SevenDayQuestData> _dcSevenDayRewardData = new Dictionary<int, SevenDayQuestData>();
        //七天乐活动完成的任务
        private List<int> _lstCompleteIds = new List<int>();
        /// <summary>
        /// Start value that LoadTime converts with Util.GetDateTimeFrom1970Ticks.
        /// </summary>
        private int startTime;
        /// <summary>
        /// openDays and closeDays are only returned through their getters; nothing else in this
        /// class reads them.
        /// </summary>
        private int openDays = 14; //活动开启时间14天
        private int closeDays = 8; //活动关闭时间
        /// <summary>
        /// Event day number computed by LoadTime; daily quests whose day is greater than this are
        /// not counted as completed, even with status 1.
        /// </summary>
        private int curDay = 0; //当前时间

        public Dictionary<int, Dictionary<int, SevenDayQuestData>> GetSevenDayQuestData()
        {
            return _dcSevenDayQuestData;
        }
        public Dictionary<int, SevenDayQuestData> GetSevenDayRewardData()
        {
            return _dcSevenDayRewardData;
        }

        //返回开始时间
        public int GetStartTime()
        {
            return this.startTime;
        }

        //返回开启天数
        public int GetOpenDays()
        {
            return this.openDays;
        }

        //返回关闭天数
        public int GetCloseDays()
        {
            return this.closeDays;
        }

        public void LoadSevenDayQuestDatas()
        {
            _lstCompleteIds.Clear();
            _dcSevenDayQuestData.Clear();
            _dcSevenDayRewardData.Clear();
            // The start time must be read before LoadTime runs, because LoadTime uses it to
            // compute curDay, which the loop below filters on.
            startTime = TSingleBehaviour<GameDataManager>.Instance.GetDataSevenDayQuest.GetStartTime();
            LoadTime();
            foreach (var kv in TSingleBehaviour<GameDataManager>.Instance.GetDataSevenDayQuest.GetSevenDayQuestInfo())
            {
                Class_7daygoal questdata;
                // Server entries with no matching config row are skipped without logging.
                if(Class_7daygoal.Data.ContainsKey(kv.Value.SevenDayQuestId.ToString()))
                {
                    questdata = Class_7daygoal.Data[kv.Value.SevenDayQuestId.ToString()];
                    if (questdata != null)
                    {
                        SevenDayQuestData data = new SevenDayQuestData();
                        data.questId = kv.Value.SevenDayQuestId;
                        data.day = questdata.Day;
                        data.questType = questdata.Type;
                        data.isDaily = questdata.MustFinishToday == 1;
                        data.num = questdata.Para1;
                        data.param = questdata.Para2;
                        data.content = questdata.Desc;
                        ItemFrameWork itemfmwork = new ItemFrameWork();
                        itemfmwork.itemId = questdata.Reward.Key;
                        itemfmwork.itemNum = questdata.Reward.Value;
                        data.reward = itemfmwork;
                        data.progress = kv.Value.Progress;
                        data.status = kv.Value.Status;
                        // Day-0 rows are event-level rewards kept in their own map; they join the
                        // completed list on status 1 without the curDay limit that applies to
                        // daily quests.
                        if (questdata.Day == 0)
                        {
                            //活动奖励
                            _dcSevenDayRewardData.Add(data.questId, data);
                            if (data.status == 1 && !_lstCompleteIds.Contains(data.questId))
                            {
                                //完成但未领取
                                _lstCompleteIds.Add(data.questId);
                            }
                        }
                        else
                        {
                            //具体任务项目
                            if (!_dcSevenDayQuestData.ContainsKey(questdata.Day))
                            {
                                _dcSevenDayQuestData.Add(questdata.Day, new Dictionary<int, SevenDayQuestData>());
                            }
                            // Dictionary.Add throws if the same quest id appears twice for one
                            // day.
                            _dcSevenDayQuestData[questdata.Day].Add(data.questId, data);
                            if (data.status == 1 && !_lstCompleteIds.Contains(data.questId) && data.day <= curDay)
                            {
                                _lstCompleteIds.Add(data.questId);
                            }
                        }
                    }
                }
            }

            // Each day's inner dictionary is emptied and refilled in ascending quest-id order;
            // only inner maps change, so iterating the outer map stays valid.
            foreach(KeyValuePair<int, Dictionary<int,SevenDayQuestData>> kv in _dcSevenDayQuestData)
            {
                var m = from p in kv.Value orderby p.Key ascending select p;

                var mSorted = m.ToDictionary(p => p.Key, o => o.Value);
                _dcSevenDayQuestData[kv.Key].Clear();
                foreach(SevenDayQuestData data in mSorted.Values)
                {
                    _dcSevenDayQuestData[kv.Key].Add(data.questId, data);
                }
            }
            // The reward map is replaced by a new dictionary built from the sorted sequence.
            var n = from p in _dcSevenDayRewardData orderby p.Key ascending select p;
            _dcSevenDayRewardData = n.ToDictionary(p => p.Key, o => o.Value);
        }

        public void LoadTime()
        {
            int curServerTime = Util.GetCurServerTime;
            DateTime startdate = Util.GetDateTimeFrom1970Ticks(this.startTime);
            DateTime now = Util.GetDateTimeFrom1970Ticks(curServerTime);
            TimeSpan timeSpan = now - startdate;
            // Math.Ceiling rounds partial days up: 0.2 days gives day 1, exactly 1.0 gives 1, and
            // 1.01 gives 2; only the exact start instant gives 0.
            curDay = (int)Math.Ceiling(timeSpan.TotalDays);
        }

        public void DoSevenDayQuestDataChange(ClientSevenDayQuestInfo sevenDayQuestInfo)
        {
            if(Class_7daygoal.Data.ContainsKey(sevenDayQuestInfo.SevenDayQuestId.ToString()))
            {
                Class_7daygoal questdaydata = Class_7daygoal.Data[sevenDayQuestInfo.SevenDayQuestId.ToString()];
                if (questdaydata.Day == 0)
                {
                    // Reward ids must already be in the map from LoadSevenDayQuestDatas, or the
                    // indexer throws KeyNotFoundException.
                    _dcSevenDayRewardData[sevenDayQuestInfo.SevenDayQuestId].progress = sevenDayQuestInfo.Progress;
                    _dcSevenDayRewardData[sevenDayQuestInfo.SevenDayQuestId].status = sevenDayQuestInfo.Status;
                }
                else
                {
                    // Both the day and the quest id must already exist from
                    // LoadSevenDayQuestDatas; a missing key throws before the null test runs.
                    if(_dcSevenDayQuestData[questdaydata.Day][sevenDayQuestInfo.SevenDayQuestId] != null)
                    {
                        _dcSevenDayQuestData[questdaydata.Day][sevenDayQuestInfo.SevenDayQuestId].progress = sevenDayQuestInfo.Progress;
                        _dcSevenDayQuestData[questdaydata.Day][sevenDayQuestInfo.SevenDayQuestId].status = sevenDayQuestInfo.Status;
                    }   
                }

                // Status 1 adds the quest, only if its day is at most curDay, and fires true. Any
                // other status, such as 2 for claimed, removes it and fires false. Events fire
                // only when the list actually changes.
                if (sevenDayQuestInfo.Status == 1)
                {
                    //完成任务
                    if (!_lstCompleteIds.Contains(sevenDayQuestInfo.SevenDayQuestId) && questdaydata.Day <= curDay)
                    {
                        _lstCompleteIds.Add(sevenDayQuestInfo.SevenDayQuestId);
                        EventMgr.Instance.DispatchEvent(new CoreEvent<bool> (EnumEventType.TipPointSevenDay, true));
                    }
                }
                else
                {
                    //未完成任务
                    if(_lstCompleteIds.Contains(sevenDayQuestInfo.SevenDayQuestId))
                    {
                        _lstCompleteIds.Remove(sevenDayQuestInfo.SevenDayQuestId);
                        EventMgr.Instance.DispatchEvent(new CoreEvent<bool> (EnumEventType.TipPointSevenDay, false));
                    }
                }
            }
            else
            {
                UnityEngine.Debug.LogError("Class_7daygoal没有字段" + sevenDayQuestInfo.SevenDayQuestId.ToString());
            }
        }

        //检查是否有未领取报酬的任务
        public bool CheckRedPoint()
        {
            // True while at least one reward or daily quest is finished, unclaimed and within
            // curDay.
            return _lstCompleteIds.Count > 0;
        }
    }
}
