/*
 * Plain data holders for daily tasks: a reward is an item ID with a count, and a daily entry keeps
 * two separate reward lists, both created empty.
 */
using System.Collections.Generic;
using UnityEngine;
using UDCore.UD;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// 道具数据
    /// </summary>
    public class dailyRewardItem
    {
        //道具ID
        public int itemId;
        //道具数量
        public int itemNum;

    }


    /// <summary>
    /// 日常任务
    /// </summary>
    public class dailyItemData
    {
        public List<dailyRewardItem> rewards1 = new List<dailyRewardItem>();
        public List<dailyRewardItem> rewards2 = new List<dailyRewardItem>();
    }
}
