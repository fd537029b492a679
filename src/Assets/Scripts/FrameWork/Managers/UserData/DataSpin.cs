/*
 * Holds daily spin state: the date of the last spin, the reward table parsed from Class_spin, and
 * the eligibility check. IsCanDoSpin combines the stored date, the login server time and the
 * player's level. SetSpin grants the item through the bag and stamps today's date, so any further
 * call on the same date does nothing.
 */
using Assets.Scripts.Event;
using Assets.Scripts.Utils;
using System;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    public class SpinRewardItem
    {
        public int itemId;
        public int itemNum;
        /// <summary>
        /// Parsed from SpinPercent with int.Parse, so only whole numbers are accepted even though
        /// the field is a float.
        /// </summary>
        public float perecent;
    }

    public class DataSpin : UserDataBase
    {
        public string lastSpinDate = string.Empty;//最后转动时间   
        public bool canDoSpin = false;//是否可以转动

        public List<SpinRewardItem> spinRewardsData = new List<SpinRewardItem>();


        public string GetLastSpinDate()
        {
            return this.lastSpinDate;
        }

        //是否可以进行老虎机
        public bool IsCanDoSpin()
        {
            // Rebuilds the login time as the local-time epoch plus the server value. Appending
            // seven zeros multiplies it by 10^7, turning seconds into 100-ns ticks: a value of 1
            // becomes 10,000,000 ticks, one second.
            DateTime oldTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            long serverTicks = long.Parse(Util.GetLoginServerTime.ToString() + "0000000");
            TimeSpan toNow = new TimeSpan(serverTicks);
            DateTime _tem = oldTime.Add(toNow);
            int _day = 0;
            DateTime dt2 = System.Convert.ToDateTime(_tem);
            System.DateTime currentTime = new System.DateTime();
            currentTime = System.Convert.ToDateTime(System.DateTime.Now);
            // .Days counts whole days from the login time to now, so any nonzero value, for
            // example a day or more since login, blocks the spin.
            _day = currentTime.Subtract(dt2).Days;
            // Spinning is blocked if it was already done on today's date, if the day gap is
            // nonzero, or if the current level id is below 10.
            if (System.DateTime.Now.ToShortDateString().Equals(this.lastSpinDate) || _day != 0 || TSingleBehaviour<GameDataManager>.Instance.ExUserData.Pass.curlevelid < 10)
            {
                canDoSpin = false;
            }
            else
            {
                canDoSpin = true;
            }
            return canDoSpin;
        }

        public List<SpinRewardItem> GetSpinRewardsData()
        {
            return this.spinRewardsData;
        }

        public void LoadSpinRewardData()
        {
            spinRewardsData.Clear();
            foreach(KeyValuePair<string, Class_spin> kv in Class_spin.Data)
            {
                // Only the first '|' segment of SpinReward is used, split on '_' into item id and
                // count; int.Parse throws on a malformed entry.
                string[] mArray = kv.Value.SpinReward.Split('|')[0].Split('_');
                SpinRewardItem sItem = new SpinRewardItem();
                sItem.itemId = int.Parse(mArray[0]);
                sItem.itemNum = int.Parse(mArray[1]);
                sItem.perecent = int.Parse(kv.Value.SpinPercent);
                spinRewardsData.Add(sItem);
            }
        }

        public void SetSpin(string itemId, int itemNum)
        {
            string date = System.DateTime.Now.ToShortDateString();
            // Spins are limited to one per local calendar date. For ids missing from Class_item
            // the bag is not changed, but the date is still recorded.
            if (!date.Equals(lastSpinDate))
            {
                if (Class_item.Data.ContainsKey(itemId))
                {
                    TSingleBehaviour<GameDataManager>.Instance.ExUserData.Bag.ChangeNum(itemId, itemNum);
                }
                lastSpinDate = date;
                UpdateData();
            }
        }
    }
}
