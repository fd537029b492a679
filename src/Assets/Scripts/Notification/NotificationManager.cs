/*
 * Schedules local reminders for shop income and for the next action-energy start time, using
 * server time and game tables. SendAllNotification works out a delay in seconds for each shop and
 * one for energy, then passes each delay to SendNotification. The ids it uses are the ones
 * ClearNotification later cancels: 802002 for energy and 801000 plus the shop Tid for each shop.
 * Reminder text comes from the Class_push table through LanguageManager and stays empty when that
 * push entry is missing.
 */
using UnityEngine;
using Assets.Scripts.Utils;
using UDCore.UD.Unity;
using UDCore.UD.Single;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Network.UserData;

namespace Assets.Scripts.Notification
{
    /// <summary>
    /// 通知管理器 
    /// 只使用一个通知
    /// </summary>
    public class NotificationManager : TSingle<NotificationManager>
    {
        /// <summary>
        /// 发送通知
        /// </summary>
        /// <param name="id">编号</param>
        /// <param name="seconds"></param>
        /// <param name="tip"></param>
        /// <param name="isForeground">是否在前台提示</param>
        public void SendNotification(int id, int seconds, string tip, bool isForeground)
        {
        }
        
        /// <summary>
        /// 取消一个推送
        /// </summary>
        /// <param name="notificationId">编号</param>
        public void CancelNotification(int notificationId)
        {
        }

        /// <summary>
        /// 清除所有通知
        /// </summary>
        public void ClearNotification()
        {
            CancelNotification(802002);

            // Cancels use the same ids that SendGetShopIncome sends, so a shop missing from the
            // current list at this point is not cancelled.
            foreach (var item in GameDataManager.Instance.GetDataShop.GetShopInfos().Values)
            {
                CancelNotification(801000 + item.Tid);
            }
        }

        /// <summary>
        /// 发送所有的通知
        /// </summary>
        public void SendAllNotification()
        {
            //发送体力推送
            SendGetInfenergy();
            //发送收入推送
            SendGetShopIncome();
        }

        /// <summary>
        /// 获取收入通知
        /// </summary>
        private void SendGetShopIncome()
        {
            //矿场收入满时推送
            foreach (var item in GameDataManager.Instance.GetDataShop.GetShopInfos().Values)
            {
                // The delay is OutputPreTime minus the time since the last collection. For
                // example, with OutputPreTime 3600 and a collection 1000 seconds ago the delay is
                // 2600, while a full shop gives 0 or less and is skipped.
                int disTime = Util.GetCurServerTime - item.ProfitInfo.takeProfitTime;
                disTime = FrameWork.Managers.GameDataManager.OutputPreTime - disTime;
                if (disTime > 0)
                {
                    string tip = string.Empty;
                    Class_chapter mapMsg = Class_chapter.Data[item.Tid.ToString()];
                    string mapName = LanguageManager.Instance.GetLanguageStr(mapMsg.Name);
                    if (Class_push.Data.ContainsKey(801000.ToString()))
                    {
                        // The push text is a format string whose placeholder receives the
                        // localized chapter name of the shop.
                        tip = string.Format(LanguageManager.Instance.GetLanguageStr(Class_push.Data[801000.ToString()].Push_language), mapName);
                    }
                    SendNotification(801000 + item.Tid, disTime, tip, false);
                }
            }
        }

        /// <summary>
        /// 获取行动力通知
        /// </summary>
        private void SendGetInfenergy()
        {
            // Nothing is scheduled if the manager is absent or if either CheckisShowBtn or
            // CheckisInfEnergy is true.
            if (TSingleBehaviour<InfenergyManager>.Instance == null)
            {
                return;
            }
            //当前还是免费行动力 则不推送
            if (TSingleBehaviour<InfenergyManager>.Instance.CheckisShowBtn)
            {
                return;
            }
            if (TSingleBehaviour<InfenergyManager>.Instance.CheckisInfEnergy)
            {
                return;
            }
            int curTime = Util.GetCurServerTime;
            //获取剩余时间
            int reTime = 0;
            // Takes the first start time later than now in enumeration order, with 0 meaning none
            // was found; at 50000 with starts 43200 and 64800 the target is 64800, 14800 seconds
            // away.
            foreach (var item in TSingleBehaviour<InfenergyManager>.Instance.GetEnergyDatas().Values)
            {
                if (curTime < item.startTime)
                {
                    reTime = item.startTime;
                    break;
                }
            }
            if (reTime == 0)
            {
                // When every start time today has passed, the same times one day (86400 seconds)
                // later are tried; at 70000 with 43200 listed first, the target is 129600.
                foreach (var item in TSingleBehaviour<InfenergyManager>.Instance.GetEnergyDatas().Values)
                {
                    if (curTime < item.startTime + 86400)//取第二天的时间
                    {
                        reTime = item.startTime + 86400;
                        break;
                    }
                }
            }
            //推送
            if (reTime - curTime > 0)
            {
                string strTip = string.Empty;
                if (Class_push.Data.ContainsKey(802002.ToString()))
                {
                    strTip = LanguageManager.Instance.GetLanguageStr(Class_push.Data[802002.ToString()].Push_language);
                }
                SendNotification(802002, reTime - curTime, strTip, false);
            }
        }

        /// <summary>
        /// 获取时间差值
        /// </summary>
        /// <param name="curHour">当前时</param>
        /// <param name="curMinute">当前分钟</param>
        /// <param name="curSecond">当前分秒</param>
        /// <param name="targetHour">目标时</param>
        /// <param name="targetMinute">目标分钟</param>
        /// <param name="targetSecond">目标分秒</param>
        /// <returns></returns>
        private int GetSeconds(int curHour, int curMinute, int curSecond, int targetHour, int targetMinute, int targetSecond)
        {
            int value = 0;
            // Counts from the top of the next hour: the rest of the current hour, plus whole hours
            // to the target hour (wrapping past midnight), plus the target minutes and seconds.
            curHour += 1;
            if (curHour > 24)
            {
                curHour -= 24;
            }
            value = (60 - curMinute) * 60 - curSecond + (targetMinute) * 60 + targetSecond;
            // Example: 10:30:00 to 12:00:00 gives 1800 for the partial hour plus 3600 for 11 to
            // 12, so 5400; from 23:30 to 01:00, curHour is 24 and the hour gap -23 wraps to 1,
            // again 5400.
            if ((targetHour - curHour) < 0)
            {
                value += ((targetHour - curHour + 24) * 3600);
            }
            else
            {
                value += ((targetHour - curHour) * 3600);
            }
            return value;
        }
    }
}
