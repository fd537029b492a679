/*
 * Groups level records first by chapter id and then by full level tid string. ClientTaskDataInfo
 * parses the chapter, type and position out of each tid. Init rebuilds the map from the game-init
 * level data. A level-changed log inserts or replaces one record, then notifies the chapter
 * manager and the level manager. CheckLevelFinish reads an underscore-separated level string and
 * decides whether that level condition is met. The gift map is cleared alongside the level map and
 * is exposed through GetDungeonMapGifts.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using LorroVo.Network.Proto;
using LogType = LorroVo.Network.Proto.LogType;
using Assets.Scripts.GameServer.Network.UserData;
using Assets.Scripts.GameServer.Network;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.UI;

namespace Assets.Scripts.GameServer.Network.UserData
{
    public class DataDungeonMapInfo : IDataBranch
    {
        /// <summary>
        /// A tid "3_1_5" is stored under outer key 3 and inner key "3_1_5".
        /// </summary>
        private Dictionary<int, Dictionary<string, ClientTaskDataInfo>> mDungeonMapInfos = new Dictionary<int, Dictionary<string, ClientTaskDataInfo>>();
        private Dictionary<int, List<int>> mDungeonMapGifts = new Dictionary<int, List<int>>();

        public void Init(Content.GameInit.Data_S2C_GameInit data)
        {
            this.mDungeonMapInfos.Clear();
            this.mDungeonMapGifts.Clear();
            var tList = data.ResponseData.levelData;
            for (int i = 0, max = tList.Count; i < max; i++)
            {
                ClientTaskDataInfo tInfo = new ClientTaskDataInfo(tList[i]);
                // An existing chapter bucket gets the record, and a repeated tid overwrites the
                // earlier one.
                if (this.mDungeonMapInfos.ContainsKey(tInfo.ChapterId))
                {
                    if (this.mDungeonMapInfos[tInfo.ChapterId].ContainsKey(tList[i].tid))
                    {
                        this.mDungeonMapInfos[tInfo.ChapterId][tList[i].tid] = tInfo;
                    }
                    else
                    {
                        this.mDungeonMapInfos[tInfo.ChapterId].Add(tList[i].tid, tInfo);
                    }
                }
                else
                {
                    // The first record for a chapter creates its bucket.
                    Dictionary<string, ClientTaskDataInfo> tDic = new Dictionary<string, ClientTaskDataInfo>();
                    tDic.Add(tList[i].tid, tInfo);
                    this.mDungeonMapInfos.Add(tInfo.ChapterId, tDic);
                }
            }
        }

        public void UpdateData(LogEntry entry)
        {
            if (entry.Type == LogType.LT_GameLevelChanged)
            {
                // 关卡信息改变
                GameLevelChangedLog gamelevelChangedLog = entry.GameLevelChanged;
                // Only tid, count and status are copied from the log; giftStatus is not set.
                GameLevelInfo info = new GameLevelInfo();
                info.tid = gamelevelChangedLog.tid;
                info.count = gamelevelChangedLog.count;
                info.status = gamelevelChangedLog.status;

                ClientTaskDataInfo tInfo = new ClientTaskDataInfo(info);
                if (this.mDungeonMapInfos.ContainsKey(tInfo.ChapterId))
                {
                    if (this.mDungeonMapInfos[tInfo.ChapterId].ContainsKey(info.tid))
                    {
                        if (this.mDungeonMapInfos[tInfo.ChapterId][info.tid].TypeId == tInfo.TypeId)
                        {
                            this.mDungeonMapInfos[tInfo.ChapterId][info.tid] = tInfo;
                        }
                        else
                        {
                            this.mDungeonMapInfos[tInfo.ChapterId].Add(info.tid, tInfo);
                        }                        
                    }
                    else
                    {
                        this.mDungeonMapInfos[tInfo.ChapterId].Add(info.tid, tInfo);
                    }
                }
                else
                {
                    Dictionary<string, ClientTaskDataInfo> tDic = new Dictionary<string, ClientTaskDataInfo>();
                    tDic.Add(info.tid, tInfo);
                    this.mDungeonMapInfos.Add(tInfo.ChapterId, tDic);
                }
                // The map is updated first, so both managers see the new record when they are
                // notified.
                GameDataManager.Instance.ExUserData.chapter.DoDungeonFinish(tInfo);
                GameLevelManagerNew.Instance.DoTaskFinish();
            }
        }

        public Dictionary<int, Dictionary<string, ClientTaskDataInfo>> GetDungeonMapInfo()
        {
            return this.mDungeonMapInfos;
        }

        public Dictionary<int, List<int>> GetDungeonMapGifts()
        {
            return this.mDungeonMapGifts;
        }

        public void Dispose()
        {
            this.mDungeonMapInfos.Clear();
            this.mDungeonMapGifts.Clear();
            this.mDungeonMapInfos = null;
        }

        /// <summary>
        /// Expects chapter_type_pos_flag. For "3_2_5_1" with chapter 3 held, type 2 &gt; 0 needs
        /// record "3_2_5" to have a non-zero Status. For type 0, flag "1" needs Status &gt; 0 and
        /// flag "0" only needs the record to exist. A non-numeric chapter or type segment makes
        /// int.Parse throw.
        /// </summary>
        public bool CheckLevelFinish(string levelStr)
        {
            // Null is treated as empty so Split does not throw; an empty string yields one segment
            // and falls through to the final checks.
            string[] strs = (levelStr ?? string.Empty).Split('_');
            if (strs.Length >= 4 && mDungeonMapInfos.ContainsKey(int.Parse(strs[0])))
            {
                // The lookup key drops the fourth segment, matching how records are keyed.
                string str = strs[0] + "_" + strs[1] + "_" + strs[2];
                if(int.Parse(strs[1]) > 0)
                {
                    if(mDungeonMapInfos[int.Parse(strs[0])].ContainsKey(str))
                    {
                        if (mDungeonMapInfos[int.Parse(strs[0])][str].Status != 0)
                            return true;
                    }
                }
                else
                {
                    if (mDungeonMapInfos[int.Parse(strs[0])].ContainsKey(str))
                    {
                        if (strs[3] == "1")
                        {
                            if (mDungeonMapInfos[int.Parse(strs[0])][str].Status > 0)
                                return true;
                        }
                        else if (strs[3] == "0")
                        {
                            return true;
                        }
                    }
                }
            }
            // Reached when no rule above matched. A null, empty or "0" string counts as finished,
            // and anything else does not.
            if (string.IsNullOrEmpty(levelStr) || levelStr == "0")
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Splits a level tid into chapter, type and position ids and keeps the gift, count and status
    /// values alongside them.
    /// </summary>
    public class ClientTaskDataInfo
    {
        private string mTid = string.Empty;
        /// <summary>
        /// Only the first three tid segments are parsed.
        /// </summary>
        private int param = 3;

        private int mChapterId;
        public int ChapterId
        {
            get
            {
                return this.mChapterId;
            }
        }

        private int mTypeId;
        public int TypeId
        {
            get
            {
                return this.mTypeId;
            }
        }

        private int mPosId;
        public int PosId
        {
            get
            {
                return this.mPosId;
            }
        }

        private int mClaimed;
        public int Claimed
        {
            get
            {
                return this.mClaimed;
            }
        }

        private int mFinishTimes;
        public int FinishedTimes
        {
            get
            {
                return this.mFinishTimes;
            }
        }

        private int mState;
        public int Status
        {
            get
            {
                return this.mState;
            }
        }

        /// <summary>
        /// "3_2_5" gives chapter 3, type 2 and position 5, while "3_2" leaves the position at 0 and
        /// extra segments are ignored.
        /// </summary>
        public ClientTaskDataInfo(GameLevelInfo info)
        {
            if (info != null)
            {
                this.mTid = info.tid;
            }
            string[] tid = mTid.Split('_');
            for (int i = 0; i < param; i++)
            {
                if (tid.Length > i)
                {
                    switch (i)
                    {
                        case 0:
                            {
                                this.mChapterId = int.Parse(tid[i]);
                                break;
                            }
                        case 1:
                            {
                                this.mTypeId = int.Parse(tid[i]);
                                break;
                            }
                        case 2:
                            {
                                this.mPosId = int.Parse(tid[i]);
                                break;
                            }
                    }
                }
            }
            // Claimed comes from giftStatus, FinishedTimes from count and Status from status.
            this.mClaimed = info.giftStatus;
            this.mFinishTimes = info.count;
            this.mState = info.status;
        }
    }

}
