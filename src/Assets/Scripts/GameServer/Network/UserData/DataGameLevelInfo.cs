/*
 * Keeps a completion count per level, keyed by level tid string, where any tid present counts as
 * unlocked. Init copies the game-init level data in, and each level-changed log replaces that
 * level's record with the new count. For an absent tid, GetCount returns 0 and GetData returns
 * null.
 */
using System;
using System.Collections.Generic;
using LorroVo.Network.Proto;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;

namespace Assets.Scripts.GameServer.Network.UserData
{
    public class DataGameLevelInfo : IDataBranch
    {
        private Dictionary<string, ClientGameLevelInfo> mLevelInfos = new Dictionary<string, ClientGameLevelInfo>();

        public void Init(Content.GameInit.Data_S2C_GameInit data)
        {
            // Nothing is cleared here, so records from an earlier init stay unless the same tid
            // overwrites them.
            var tList = data.ResponseData.levelData;
            for (int i = 0, max = tList.Count; i < max; i++)
            {
                ClientGameLevelInfo tInfo = new ClientGameLevelInfo(tList[i]);
                // Indexer assignment means a duplicate tid keeps its last record.
                this.mLevelInfos[tInfo.Tid] = tInfo;
            }
        }

        public void UpdateData(LogEntry entry)
        {
            if(entry.Type == LogType.LT_GameLevelChanged)
            {
                var tLog = entry.GameLevelChanged;
                // A new object is stored instead of editing the old one, so holders of the old
                // record keep the old count.
                ClientGameLevelInfo tInfo = new ClientGameLevelInfo(tLog.tid,tLog.count);
                this.mLevelInfos[tInfo.Tid] = tInfo;
            }
        }

        public void Dispose()
        {
            this.mLevelInfos.Clear();
            this.mLevelInfos = null;
        }

        public bool IsUnlock(string id) 
        {
            return this.mLevelInfos.ContainsKey(id);
        }
        
        public int GetCount(string id) 
        {
            if(IsUnlock(id)) 
            {
                return mLevelInfos[id].Count;
            }
            return 0;
        }

        public ClientGameLevelInfo GetData(string id)
        {
            if (IsUnlock(id))
            {
                return mLevelInfos[id];
            }
            return null;
        }
    }

    /// <summary>
    /// Tid and count are fixed at construction.
    /// </summary>
    public class ClientGameLevelInfo
    {
        public ClientGameLevelInfo(GameLevelInfo data)
        {
            this.mTid = data.tid;
            this.mCount = data.count;
        }
        public ClientGameLevelInfo(string ttid, int tcount)
        {
            this.mTid = ttid;
            this.mCount = tcount;
        }

        private string mTid;
        public string Tid
        {
            get
            {
                return this.mTid;
            }
        }

        private int mCount;
        public int Count
        {
            get
            {
                return this.mCount;
            }
        }
    }

}
