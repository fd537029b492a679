/*
 * Builds an ad-show statistics record holding the current user ID and a data dictionary keyed
 * "adType", with seq starting at 0 and token empty.
 */
using Assets.Scripts.FrameWork.Managers;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
namespace Assets.Scripts.Statistics
{
    /// <summary>
    /// 广告事件统计
    /// </summary>
    public class StaticsAdShowData
    {
        public int seq;
        public long uid;
        public Dictionary<string, object> data;
        public string token = "";
        public StaticsAdShowData(int adType)
        {
            // The user ID is read from GameDataManager once, at construction.
            uid = TSingleBehaviour<GameDataManager>.Instance.UserID;
            data = new Dictionary<string, object>();
            data.Add("adType", adType);
        }
    }
}
