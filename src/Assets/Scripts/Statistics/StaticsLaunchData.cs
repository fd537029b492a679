/*
 * Builds a device-launch statistics record whose data dictionary holds the device ID and a nested
 * deviceInfo dictionary of OS, screen width and height, version, brand and model; unlike the ad
 * and defeat records it carries no user ID, and it has a channel string that is empty by default.
 */
using Assets.Scripts.FrameWork.Managers;
using System;
using System.Collections.Generic;
using UDCore.UD.Unity;
/// <summary>
/// 设备激活统计
/// </summary>
/// 
namespace Assets.Scripts.Statistics
{
    public class StaticsLaunchData
    {
        public int seq;
        public Dictionary<string, object> data;
        public string token = "";
        public string channel = "";
        public StaticsLaunchData()
        {
            data = new Dictionary<string, object>();
            data.Add("deviceId", DeviceInfo.GetDeviceID);
            var deviceInfo = new Dictionary<string, object>();
            deviceInfo.Add("Os", DeviceInfo.Os);
            deviceInfo.Add("width", DeviceInfo.ScreenWidth);
            deviceInfo.Add("height", DeviceInfo.ScreenHeight);
            deviceInfo.Add("version", DeviceInfo.Version);
            deviceInfo.Add("brand", DeviceInfo.Brand);
            deviceInfo.Add("model", DeviceInfo.Model);
            data.Add("deviceInfo", deviceInfo);
        }
    }
}
