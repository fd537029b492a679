/*
 * Keeps persisted collection timestamps for scene output: one general time, one special time and a
 * per-scene map, each written as the current local short date plus long time and saved with
 * UpdateData. canAddCoin and canGetSpecial parse the stored strings back with Convert.ToDateTime
 * and compare whole elapsed hours against maxHours. Neither can return true until DoSceneOutPut or
 * DoOutPutSpecial has stored a time. StarsNum, coinAddTime and maxHours are plain values read
 * through getters.
 */
using Assets.Scripts.Utils;
using System;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    public class DataSceneOutPut : UserDataBase
    {
        public string lastOutPutTime= string.Empty;  //上一次收取时间
        public string lastSpecialOutPutTime = string.Empty;  //上一次特殊收取时间
        /// <summary>
        /// Per-scene timestamps keyed by scene name, written by UpdateLastOPTime and read by
        /// GetLastOPTime.
        /// </summary>
        public Dictionary<string, string> lastOutPutTimeDics = new Dictionary<string, string>();
        public int StarsNum = 1; // 满星条件
        public int coinAddTime = 1800;//金币增长时间;
        public int maxHours = 8; //最大收取时间（小时）
        public string GetLastOutPutTime()
        {
            return this.lastOutPutTime;
        }
        public string GetLastSpecialOutPutTime()
        {
            return this.lastSpecialOutPutTime;
        }
        //获取满星数量
        public int GetStarsNum()
        {
            return this.StarsNum;
        }

        //返回离线最大收集时间
        public int GetMaxHours()
        {
            return this.maxHours;
        }
        public int GetCoinAddTime()
        {
            return this.coinAddTime;
        }
        //是否可以收取金币
        public bool canAddCoin()
        {
            bool r = false;
            if (string.IsNullOrEmpty(GetLastOutPutTime()))
            {
                r = false;
            }
            else
            {
                DateTime lasttime = Convert.ToDateTime(GetLastOutPutTime());
                // The int cast truncates elapsed hours, so 7 h 59 min counts as 7 and still passes
                // the check against 8; an empty stored time returns false.
                int maxtime = (int)(Convert.ToDateTime(DateTime.Now).Subtract(lasttime).TotalHours);
                if (maxtime < GetMaxHours())
                {
                    r = true;
                }
            }
            return r;
        }
        public bool canGetSpecial()
        {
            bool r = false;
            if (string.IsNullOrEmpty(GetLastSpecialOutPutTime()))
            {
                r = false;
            }
            else
            {
                DateTime lasttime = Convert.ToDateTime(GetLastSpecialOutPutTime());
                int maxtime = (int)(Convert.ToDateTime(DateTime.Now).Subtract(lasttime).TotalHours);
                // The test is strictly greater: with maxHours 8, 8 h 30 min truncates to 8 and
                // returns false, and only 9 whole hours or more returns true.
                if (maxtime > GetMaxHours())
                {
                    r = true;
                }
            }
            return r;
        }
        public void DoSceneOutPut()
        {
            string time = DateTime.Now.ToLongTimeString();
            string stime = DateTime.Now.ToShortDateString();
            // The string uses the current culture's date and time formats, and canAddCoin parses
            // it back with Convert.ToDateTime, so writing and reading depend on the same culture
            // settings.
            lastOutPutTime= stime+" "+time;
            UpdateData();
        }
        public void DoOutPutSpecial()
        {
            string time = DateTime.Now.ToLongTimeString();
            string stime = DateTime.Now.ToShortDateString();
            lastSpecialOutPutTime = stime + " " + time;
            UpdateData();
        }
        //更新指定标签的输出时间
        public void UpdateLastOPTime(string sceneName)
        {
            string time = DateTime.Now.ToLongTimeString();
            string stime = DateTime.Now.ToShortDateString();
            // Adds the scene or overwrites its entry, so repeated calls keep only the latest time.
            if (lastOutPutTimeDics.ContainsKey(sceneName))
            {
                lastOutPutTimeDics[sceneName]= stime + " " + time;
            }
            else
            {
                lastOutPutTimeDics.Add(sceneName, stime + " " + time);
            }
            UpdateData();
            UnityEngine.Debug.Log($"更新场景{sceneName}收取时间：" + stime + " " + time);
        }

        /// <summary>
        /// For an unknown scene it returns the current time without storing it, so time measured
        /// from the returned value starts at zero.
        /// </summary>
        public string GetLastOPTime(string sceneName)
        {
            string time = "";
            if (lastOutPutTimeDics.ContainsKey(sceneName))
            {
                return lastOutPutTimeDics[sceneName];
            }
            else
            {
                string time2 = DateTime.Now.ToLongTimeString();
                time = DateTime.Now.ToShortDateString() + " " + time2;
                return time;
            }
        }
        public DataSceneOutPut()
        {

        }
    }
}
