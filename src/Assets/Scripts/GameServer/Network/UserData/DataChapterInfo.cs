/*
 * Keeps the set of unlocked chapters, keyed by chapter id, and treats a chapter as unlocked
 * exactly when its id is present. Init rebuilds the set from the game-init response. UpdateData
 * adds chapters from chapter-changed log entries, but only ones not yet held. Each addition pushes
 * the current count to CacheUserData, and a log-driven addition also notifies the chapter manager.
 * ClientChapterInfo copies a server ChapterInfo's unlock lists into lists the client owns.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using LorroVo.Network.Proto;
using LogType = LorroVo.Network.Proto.LogType;
using Assets.Scripts.GameServer.Network.UserData;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;

namespace Assets.Scripts.GameServer.Network.UserData
{
    public class DataChapterInfo : IDataBranch
    {
        /// <summary>
        /// Key is the chapter tid, so UnlockNum equals the number of distinct chapters held.
        /// </summary>
        private Dictionary<int, ClientChapterInfo> mChapterInfos = new Dictionary<int, ClientChapterInfo>();

        public void Init(Content.GameInit.Data_S2C_GameInit data)
        {
            // Cleared first so a repeated init replaces the set instead of merging into it.
            this.mChapterInfos.Clear();
            var tList = data.ResponseData.chapterData;
            for (int i = 0, max = tList.Count; i < max; i++)
            {
                ClientChapterInfo tInfo = new ClientChapterInfo(tList[i]);
                // Indexer assignment means a duplicate tid in the list keeps the last entry
                // instead of throwing.
                this.mChapterInfos[tInfo.Tid] = tInfo;
                // Runs once per chapter, so the cached maximum ends equal to the final count; an
                // empty list never calls it.
                this.SaveChapterNum();
            }
        }

        public void UpdateData(LogEntry entry)
        {
            if (entry.Type == LogType.LT_ChapterChanged)
            {
                var tLog = entry.ChapterChanged;
                // A change log for a chapter already held is ignored, so its stored lists are not
                // refreshed.
                if (!this.IsUnlock(tLog.tid))
                {
                    // A ChapterInfo is rebuilt from the log so it goes through the same
                    // constructor as init data.
                    var one = new ChapterInfo();
                    one.tid = tLog.tid;
                    foreach (var i in tLog.unlockedPhase)
                    {
                        one.unlockedPhase.Add(i);
                    }
                    foreach (var i in tLog.unlockedSide)
                    {
                        one.unlockedSide.Add(i);
                    }
                    foreach (var i in tLog.unlockedCounter)
                    {
                        one.unlockedCounter.Add(i);
                    }
                    var tInfo = new ClientChapterInfo(one);

                    this.mChapterInfos[tInfo.Tid] = tInfo;
                    this.SaveChapterNum();
                    // Runs after the info is stored and the count saved, so the chapter manager
                    // sees the new chapter.
                    GameDataManager.Instance.ExUserData.chapter.DoUpdateChapter(tLog.tid);
                }                
            }
        }

        private void SaveChapterNum()
        {
            CacheUserData.UpdateMaxChapterNum(this.UnlockNum);
        }

        public bool IsUnlock(int id)
        {
            return this.mChapterInfos.ContainsKey(id);
        }

        /// <summary>
        /// A string that does not parse leaves tInt at 0, so the answer becomes whether chapter 0
        /// is held; "12" checks chapter 12.
        /// </summary>
        public bool IsUnlock(string id)
        {
            var tInt = 0;
            int.TryParse(id, out tInt);
            return this.IsUnlock(tInt);
        }

        public int UnlockNum
        {
            get
            {
                return this.mChapterInfos.Count;
            }
        }

        /// <summary>
        /// Returns null for a chapter that is not held.
        /// </summary>
        public ClientChapterInfo GetChapterInfo(int id)
        {
            if (this.IsUnlock(id))
            {
                return this.mChapterInfos[id];
            }

            return null;
        }

        /// <summary>
        /// The field is null afterwards, so any later call on this object throws.
        /// </summary>
        public void Dispose()
        {
            this.mChapterInfos.Clear();
            this.mChapterInfos = null;
        }
    }

    /// <summary>
    /// The mapping is phase to UnlockTages, side to UnlockSliders, customer to UnlockSpeGuests and
    /// counter to UnlockUpgrade.
    /// </summary>
    public class ClientChapterInfo
    {
        private int mTid;
        public int Tid
        {
            get
            {
                return this.mTid;
            }
        }


        //已解锁的阶段
        private List<int> mUnlockTages = new List<int>();
        /// <summary>
        /// Returns the internal list itself, so a caller that changes it changes this info.
        /// </summary>
        public List<int> UnlockTages
        {
            get
            {
                return this.mUnlockTages;
            }
        }


        //已解锁的挡板
        private List<int> mUnlockSliders = new List<int>();
        public List<int> UnlockSliders
        {
            get
            {
                return this.mUnlockSliders;
            }
        }

        //已解锁的特殊客人
        private List<int> mUnlockSpecialGuests = new List<int>();
        public List<int> UnlockSpeGuests
        {
            get
            {
                return this.mUnlockSpecialGuests;
            }
        }

        //已解锁的升级
        private List<int> mUnlockUpgrade = new List<int>();
        public List<int> UnlockUpgrade
        {
            get
            {
                return this.mUnlockUpgrade;
            }
        }

        /// <summary>
        /// A null info leaves Tid at 0 and all four lists empty.
        /// </summary>
        public ClientChapterInfo(ChapterInfo info)
        {
            if (info != null)
            {
                this.mTid = info.tid;
                foreach (var i in info.unlockedPhase)
                {
                    this.mUnlockTages.Add(i);
                }
                foreach (var i in info.unlockedSide)
                {
                    this.mUnlockSliders.Add(i);
                }
                foreach (var i in info.unlockedCustomer)
                {
                    this.mUnlockSpecialGuests.Add(i);
                }
                foreach (var i in info.unlockedCounter)
                {
                    this.mUnlockUpgrade.Add(i);
                }
            }
        }
    }
}
