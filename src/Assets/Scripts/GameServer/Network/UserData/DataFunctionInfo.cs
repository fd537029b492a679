/*
 * Keeps the list of unlocked function ids without duplicates. Init rebuilds it from the game-init
 * response, and function-changed logs append ids not yet present.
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

namespace Assets.Scripts.GameServer.Network.UserData
{
    public class DataFunctionInfo : IDataBranch
    {
        private List<int> mFunctionInfos = new List<int>();

        public void Init(Content.GameInit.Data_S2C_GameInit data)
        {
            this.mFunctionInfos.Clear();
            var tList = data.ResponseData.functionData; //功能ID列表
            foreach (var i in tList)
            {
                // Contains keeps the list unique by doing a linear scan before each add.
                if(!mFunctionInfos.Contains(i))
                {
                    mFunctionInfos.Add(i);
                }
            }
        }

        public void UpdateData(LogEntry entry)
        {
            if(entry.Type == LogType.LT_GameFunctionChanged)
            {
                var tLog = entry.GameFunctionChanged;
                if (!this.mFunctionInfos.Contains(tLog.tid))
                {
                    this.mFunctionInfos.Add(tLog.tid);
                }
            }
        }

        public List<int> GetFunctionInfo() 
        {
            // Returns the live list, so callers see later additions and can change it.
            return this.mFunctionInfos;
        }

        public void Dispose()
        {
            this.mFunctionInfos.Clear();
            // Later calls throw once the list is null.
            this.mFunctionInfos = null;
        }
    }
}
