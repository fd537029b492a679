/*
 * Sends statistics events to the server. Each public method builds a payload, turns it into JSON
 * and passes it with an endpoint from StaticData to SendMessage. SendMessage wraps it as a JSON
 * request for the WebRequestPool singleton. The response is only checked for failure, which is
 * logged. Nothing is retried or returned to the caller. Loading builds its body differently: it
 * puts deviceId and progress into a DataHttp and sends that object's JsonString.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer;
using LitJson;
using System;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UDCore.UD.Unity.Load.WWW;
using UnityEngine;

namespace Assets.Scripts.Statistics
{
    public class StaticsManager : UDCore.UD.Single.TSingle<StaticsManager>
    {
        public void Launch()
        {
            StaticsLaunchData tmpLaunchData = new StaticsLaunchData();
            string tmpStr = JsonMapper.ToJson(tmpLaunchData);
            SendMessage(tmpStr, StaticData.StaticLunch);
        }

        public void Loading(int progress)
        {
            Dictionary<string, object> tmpDicData = new Dictionary<string, object>();
            // The first call to GetDeviceID may query Android for the ID and store it in
            // PlayerPrefs.
            tmpDicData.Add("deviceId", DeviceInfo.GetDeviceID);
            tmpDicData.Add("progress", progress);
            DataHttp tmpDate = new DataHttp(0, "", tmpDicData);
            SendMessage(tmpDate.JsonString, StaticData.StaticLoading);
        }

        public void Defeat(string mlevelid, int taskid, int action)
        {
            StaticsDefeatData tmpLaunchData = new StaticsDefeatData(mlevelid, taskid, action);
            string tmpStr = JsonMapper.ToJson(tmpLaunchData);
            SendMessage(tmpStr, StaticData.StaticDefeat);
        }

        /// <summary>
        /// 0常驻图标 1开屏广告 2插屏广告 3视频广告
        /// </summary>
        /// <param name="adType"></param>
        public void AdShow(int adType)
        {
            StaticsAdShowData tmpLaunchData = new StaticsAdShowData(adType);
            string tmpStr = JsonMapper.ToJson(tmpLaunchData);
            SendMessage(tmpStr, StaticData.StaticAdShow);
        }

        private void SendMessage(string tmpStr, string url)
        {
            Dictionary<string, string> header = new Dictionary<string, string>();

            // The header marks the body as JSON.
            header.Add("Content-Type", "application/json");
            
            var tmpWwwData = new ServerRequestData(url, tmpStr, header, (resultData) => {
                // Only failures are acted on: the error message is logged and a successful result
                // is ignored.
                if (!resultData.IsSuccess)
                {
                    Debug.LogError("获取服务器列表失败：" + resultData.ErrorMsg);
                    return;
                }
            });
            // The request goes to the pool, and the callback above receives its result.
            TSingleBehaviour<WebRequestPool>.Instance.AddTask(tmpWwwData);
        }
    }
}
