/*
 * Holds the energy claim slots keyed by energy id. DoResetData rebuilds them from activity data,
 * adds each slot's claim cost from the Class_energy table, and hands the next reset time to
 * InfenergyManager. OnDoneEnergy marks a slot as claimed and tells the manager. Log entries are
 * ignored.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using LorroVo.Network.Proto;
using Assets.Scripts.GameServer.Network.UserData;
using Assets.Scripts.GameServer.Network;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI;

namespace Assets.Scripts.GameServer.Network.UserData
{
    /// <summary>
    /// costId and costNum stay 0 when the table has no row for the id.
    /// </summary>
    public class EnergySlotInfo
    {
        public int energyId;
        public int startTime;
        public int endTime;
        public bool isGet;
        public int costId;
        public int costNum;
    }

    public class DataEnergyInfo : IDataBranch
    {
        private int mResetTime;
        private Dictionary<int, EnergySlotInfo> _dcEnergyInfos = new Dictionary<int, EnergySlotInfo>();

        public void Init(Content.GameInit.Data_S2C_GameInit data)
        {
            var energyDatas = data.ResponseData.activityData.energyData;
            this.DoResetData(energyDatas);
        }

        public void DoResetData(EnergyData energyDatas)
        {
            // Cleared before refilling; the Add below throws if the data repeats an energy id.
            this._dcEnergyInfos.Clear();
                
            mResetTime = energyDatas.nextUpdateTime;
            foreach (var info in energyDatas.energyInfos)
            {
                EnergySlotInfo energySlotInfo = new EnergySlotInfo();
                energySlotInfo.energyId = info.tid;
                energySlotInfo.startTime = info.openTime;
                energySlotInfo.endTime = info.closeTime;
                energySlotInfo.isGet = info.takenFlag;
                // The table is keyed by the id's string form, so id 7 looks up "7".
                if (Class_energy.Data.ContainsKey(energySlotInfo.energyId.ToString()))
                {
                    energySlotInfo.costId = Class_energy.Data[energySlotInfo.energyId.ToString()].ClaimCost.Key;
                    energySlotInfo.costNum = Class_energy.Data[energySlotInfo.energyId.ToString()].ClaimCost.Value;
                }

                this._dcEnergyInfos.Add(energySlotInfo.energyId, energySlotInfo);
            }

            // Called after the slots are rebuilt, passing the new reset time.
            InfenergyManager.Instance.DoCheckResetUpdate(this.mResetTime);
        }

        public void UpdateData(LogEntry entry)
        {
        }

        /// <summary>
        /// Unknown ids are ignored, and the manager hears only about slots that were actually
        /// marked.
        /// </summary>
        public void OnDoneEnergy(int energyId)
        {
            if (this._dcEnergyInfos.ContainsKey(energyId))
            {
                this._dcEnergyInfos[energyId].isGet = true;
                InfenergyManager.Instance.DoUpdateInfDatas(energyId, true);
            }     
        }

        public Dictionary<int, EnergySlotInfo> GetEnergyInfos()
        {
            return this._dcEnergyInfos;
        }

        public int GetResetTime()
        {
            return this.mResetTime;
        }

        public void Dispose()
        {
            this.mResetTime = 0;
            // The dictionary is cleared but not nulled, so the object can be initialised again.
            this._dcEnergyInfos.Clear();
        }
    }
}
