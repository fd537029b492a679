/*
 * Holds the player's sign-in counters, copied from the game-init sign data by SetData. SetData can
 * be called again later to refresh them, and log entries are ignored.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using Assets.Scripts.UI;
using LorroVo.Network.Proto;
using UnityEngine;

namespace Assets.Scripts.GameServer.Network.UserData
{
    public class DataCheckInInfo : IDataBranch
    {
        public int totalSignCount, monthlyFreeSignCount, paySignCount, freeSignCount, nextUpdateTime;
        public bool isTurnSignPanel;
        public void Init(Content.GameInit.Data_S2C_GameInit data)
        {
            SignData signData = data.ResponseData.signData;
            SetData(signData);
        }

        public void SetData(SignData sd)
        {
            // Kept modulo 28, so 30 becomes 2 and 28 becomes 0.
            totalSignCount = sd.totalSignCount % 28;
            monthlyFreeSignCount = sd.monthlyFreeSignCount;
            paySignCount = sd.paySignCount;
            freeSignCount = sd.freeSignCount;
            nextUpdateTime = sd.nextUpdateTime;
            // Every refresh resets this flag to false.
            isTurnSignPanel = false;
        }

        public void UpdateData(LogEntry entry)
        {
        }

        public void Dispose()
        {

        }
    }
}
