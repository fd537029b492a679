/*
 * Tracks which kitchen tools are unlocked, keyed by tool id. LoadDataTools rebuilds this state
 * from chapter progress. It collects each chapter's finished task ids, then marks every
 * Class_tools row whose unlock task is among its chapter's finished tasks, and records the 1-based
 * group index that contains that task. SetUnlockToolIdinKitchen marks tools unlocked one task at a
 * time, using a caller-supplied position. Neither method calls UpdateData.
 */
using Assets.Scripts.Event;
using Assets.Scripts.GameServer.Network.UserData;
using Assets.Scripts.Utils;
using System;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    public class DataChapterToolsInfo
    {
        public string toolId; //物品ID
        public int chapterId; //章节Id
        public int taskId;  //任务Id
        public int kitchenId; //厨房Id
        public int pos; //位置
        public bool isUnLock; //是否已解锁
    }

    public class DataTools : UserDataBase
    {
        /// <summary>
        /// key:toolId， value: chapterId,taskId,kitchenId,pos,isUnLock
        /// </summary>
        public Dictionary<string, DataChapterToolsInfo> _dcUnlockToolIdinKitchen = new Dictionary<string, DataChapterToolsInfo>();
        /// <summary>
        ///  key:chapterId，value：taskId
        /// </summary>
        private Dictionary<int, List<int>> _dcFinishedTask = new Dictionary<int, List<int>>();


        public Dictionary<string, DataChapterToolsInfo> GetUnlockToolIdsinKitchen()
        {
            return this._dcUnlockToolIdinKitchen;
        }

        /// <summary>
        /// The chapter id string is compared with tool.ChapterId.ToString() and parsed with
        /// int.Parse only when a tool matches. An existing entry keeps its old pos and taskId; only
        /// isUnLock is set.
        /// </summary>
        public void SetUnlockToolIdinKitchen(string chapterId,int dungeonId,int posId)
        {
            foreach (Class_tools tool in Class_tools.Data.Values)
            {
                if (tool.Unlock == dungeonId && tool.ChapterId.ToString() == chapterId)
                {
                    if (_dcUnlockToolIdinKitchen.ContainsKey(tool.ID))
                    {
                        _dcUnlockToolIdinKitchen[tool.ID].isUnLock = true;
                    }
                    else
                    {
                        DataChapterToolsInfo dataChapterToolsInfo = new DataChapterToolsInfo();
                        dataChapterToolsInfo.chapterId = int.Parse(chapterId);
                        dataChapterToolsInfo.kitchenId = tool.ThemeSrot;
                        dataChapterToolsInfo.taskId = dungeonId;
                        dataChapterToolsInfo.toolId = tool.ID;
                        dataChapterToolsInfo.pos = posId;
                        dataChapterToolsInfo.isUnLock = true;
                        _dcUnlockToolIdinKitchen.Add(dataChapterToolsInfo.toolId, dataChapterToolsInfo);
                    }
                }
            }
        }

        public void LoadDataTools()
        {
            _dcUnlockToolIdinKitchen.Clear();
            _dcFinishedTask.Clear();
            foreach (chapterData data in TSingleBehaviour<GameDataManager>.Instance.ExUserData.chapter.GetChapterDataList().Values)
            {
                List<int> lstTaskIds = new List<int>();
                // For each dungeon index below curDungeon, taskStatusList[i] acts as a count of
                // finished tasks taken from the front of taskLists[i], capped at that list's
                // length. Example: a status of 2 with tasks 11, 12 and 13 yields 11 and 12.
                for (int i = 0; i < data.curDungeon; i++)
                {
                    if (data.taskStatusList[i] > 0)
                    {
                        for (int j = 0; j < data.taskStatusList[i] && j < data.taskLists[i].Count; j++)
                        {
                            lstTaskIds.Add(data.taskLists[i][j]);
                        }
                    }
                }
                // Add throws if two chapter entries share a chapterId.
                _dcFinishedTask.Add(data.chapterId, lstTaskIds);
            }
            //检索厨房物品
            foreach (Class_tools tool in Class_tools.Data.Values)
            {
                // Tools already present in the map are skipped, so each tool id is added at most
                // once.
                if (!_dcUnlockToolIdinKitchen.ContainsKey(tool.ID))
                {
                    //如果该厨房物品还未被解锁，则开始检索
                    int chapterId = tool.ChapterId;
                    if (_dcFinishedTask.ContainsKey(chapterId) && _dcFinishedTask[chapterId].Contains(tool.Unlock))
                    {
                        int pos = 0;
                        List<List<int>> taskLists = TSingleBehaviour<GameDataManager>.Instance.ExUserData.chapter.GetChapterDataList()[chapterId].taskLists;
                        for (int i = 0; i < taskLists.Count; i++)
                        {
                            bool isFinded = false;
                            for (int j = 0; j < taskLists[i].Count; j++)
                            {
                                if (tool.Unlock == taskLists[i][j])
                                {
                                    // pos is the 1-based index of the first task group that
                                    // contains the unlock task, for example 2 for taskLists[1]; it
                                    // stays 0 if no group contains it.
                                    pos = i + 1;
                                    isFinded = true;
                                    break;
                                }
                            }
                            if (isFinded)
                            {
                                break;
                            }
                        }

                        DataChapterToolsInfo dataChapterToolsInfo = new DataChapterToolsInfo();
                        dataChapterToolsInfo.chapterId = chapterId;
                        dataChapterToolsInfo.kitchenId = tool.ThemeSrot;
                        dataChapterToolsInfo.taskId = tool.Unlock;
                        dataChapterToolsInfo.toolId = tool.ID;
                        dataChapterToolsInfo.pos = pos;
                        dataChapterToolsInfo.isUnLock = true;
                        _dcUnlockToolIdinKitchen.Add(dataChapterToolsInfo.toolId, dataChapterToolsInfo);
                    }
                }
            }
        }
    }
}
