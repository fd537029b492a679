/*
 * Builds a defeat statistics record: the current user ID plus a data dictionary holding device ID,
 * level ID, task ID and action, all captured when the constructor runs.
 */
using Assets.Scripts.FrameWork.Managers;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
/// <summary>
/// 挫败统计
/// </summary>
/// 
namespace Assets.Scripts.Statistics
{
    public class StaticsDefeatData
    {
        public int seq;
        public long uid;
        public Dictionary<string, object> data;
        public string token = "";
        public StaticsDefeatData(string mlevelid,int taskid,int action)
        {
            uid = TSingleBehaviour<GameDataManager>.Instance.UserID;
            data = new Dictionary<string, object>();
            // Each key goes once into a fresh dictionary, so these Add calls cannot hit a
            // duplicate.
            data.Add("deviceId", DeviceInfo.GetDeviceID);
            data.Add("levelId", mlevelid);
            data.Add("taskId", taskid);
            data.Add("action", action);
        }
    }
}
