using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.FrameWork.Managers.UserData;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// 御厨（1,2,3级）等级数据
    /// </summary>
    public class IllusChefLvData
    {
        public int level;       //幻境的罗
        public int exp;         //经验
    }

    /// <summary>
    ///  御厨（1,2,3级）等级奖励数据
    /// </summary>
    public class IllusChefRewardData
    {
        public int level;       //罗
        public int giftId;      //奖励大礼包id
        public int maxLv;
        public bool isLock;     //是否上锁（达到此阶段可解锁）
        public bool isDone;     //大礼包是否领取
    }

    /// <summary>
    /// 御厨勋章（正向，反向，demo）数据
    /// </summary>
    public class IllusMedalData
    {
        public int medalId;     //勋章id
        public int state;       //状态：0未满足，1满足，2领取
        public int progress;    //进度百分比
    }

    /// <summary>
    /// 御厨（1,2,3级）客人图鉴数据
    /// </summary>
    public class IllusCustomerData
    {
        public int customerId;      //客人管理器里的ID
        public int servedCount;		//已服务次数
        /// <summary>
        /// This is always created empty, so entries can be added without a null check.
        /// </summary>
        public Dictionary<int, DialogTipData> _dcDialogs = new Dictionary<int, DialogTipData>();       //客人身份Id，1:体验官；2：王后
    }

    /// <summary>
    /// 御厨（1,2,3级）食物图鉴数据
    /// </summary>
    public class IllusFoodData
    {
        public int foodId;      //食物id
        public bool isLock;     //是否上锁
        public string name;     //名称
        public string materialIDs;  //菜谱材料
        public string describe;     //菜谱描述
        public bool isPlayed;       //食物是否被执行过
    }

    /// <summary>
    /// 荧光书图鉴状态数据
    /// </summary>
    public class StoryTipData
    {
        public int storyId;     //剧情id
        public bool isSpecial;  // 是否是稀有剧情(再次打开客人对话时刷新的)
        public bool isPlayed;   // 是否已经对话过标记
    }

    /// <summary>
    /// 故事手册（客人对话）图鉴数据
    /// </summary>
    public class DialogTipData
    {
        public int dialogId;    //客人对话id
        public bool isPlayed;   //对话是否被执行过
        public bool isLock;     //解锁
    }

    /// <summary>
    /// 故事手册 id为字符串前缀
    /// </summary>
    public class HandbookKeyStr
    {
        /// <summary>
        /// These are static fields rather than constants, so assigning one changes the prefix for
        /// every key built after it. A key is the prefix followed by an id. For example, story with
        /// 12 gives handbook_story_12.
        /// </summary>
        public static string story = "handbook_story_";   //故事书
        public static string customer = "handbook_customer_";  //VIP客户手册
        public static string food = "handbook_food_"; // 御膳图鉴
    }
}
