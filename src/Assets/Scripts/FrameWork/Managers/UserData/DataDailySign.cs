/*
 * Tracks a seven-day daily sign-in run: the last sign-in date, the number of days signed in this
 * run, and a reward table by day. GetSignDay works out the day index and restarts the run after a
 * missed day or a full week. SetDailySign pays that day's rewards into the bag and advances the
 * count.
 */
using System.Collections.Generic;
using System;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    public class DataDailySign : UserDataBase
    {
        public string lastSignDate = string.Empty;
        public int curSignDay = 0;
        public List<dailyItemData> rewardsData = new List<dailyItemData>();
        
        //获取签到天数
        public int GetSignDay()
        {
            string _today;
            // Dates are stored and compared as current-culture short date strings, and
            // Convert.ToDateTime parses them back under the same culture.
            _today = DateTime.Now.ToShortDateString();

            //今天已经签到了
            if (_today.Equals(lastSignDate))
                return curSignDay;

            int _days = 0;
            if (string.IsNullOrEmpty(lastSignDate))
                _days = 7;
            else
            {
                DateTime _lastDate = Convert.ToDateTime(lastSignDate);
                _days = (Convert.ToDateTime(_today).Subtract(_lastDate)).Days;
            }

            //已经连续签到7天 或者 上次收么签到已经过去1天
            if (curSignDay >= 7 || _days > 1)
            {
                curSignDay = 0;
                return curSignDay;
            }

            return curSignDay;
        }

        //获取上次签到时间
        public string GetLastSignDate()
        {
            return lastSignDate;
        }

        //获取签到奖励数据
        public List<dailyItemData> GetDailyRewardsData()
        {
            return rewardsData;
        }

        //签到
        public void SetDailySign()
        {
            string _today;
            _today = DateTime.Now.ToShortDateString();

            if (!_today.Equals(lastSignDate))
            {
                // curSignDay is used as the rewardsData index as it stands, and only GetSignDay
                // resets it. Reward items whose id is not a key of Class_item.Data are skipped.
                for (int i = 0; i < rewardsData[curSignDay].rewards1.Count; i++)
                {
                    if (Class_item.Data.ContainsKey(rewardsData[curSignDay].rewards1[i].itemId.ToString()))
                        UDCore.UD.Unity.TSingleBehaviour<GameDataManager>.Instance.ExUserData.Bag.ChangeNum(rewardsData[curSignDay].rewards1[i].itemId, rewardsData[curSignDay].rewards1[i].itemNum);
                }
                for (int i = 0; i < rewardsData[curSignDay].rewards2.Count; i++)
                {
                    if (Class_item.Data.ContainsKey(rewardsData[curSignDay].rewards2[i].itemId.ToString()))
                        UDCore.UD.Unity.TSingleBehaviour<GameDataManager>.Instance.ExUserData.Bag.ChangeNum(rewardsData[curSignDay].rewards2[i].itemId, rewardsData[curSignDay].rewards2[i].itemNum);
                }

                lastSignDate = _today;
                ++curSignDay;
                UpdateData();
            }
        }
    }
}
