/*
 * Holds one chapter's values as public fields with no behaviour, and every collection field starts
 * as an empty instance, so a new object can be added to without null checks.
 */
using System.Collections.Generic;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    public class chapterData
    {
        /// <summary>
        /// These int fields are not initialised here, so they read 0 until assigned.
        /// </summary>
        public int chapterId;
        public int unlocklevel;
        public int collectionId;
        public int tageUnlockItemId;
        public int curTage;

        /// <summary>
        /// Unlike the collections, the three string fields start as null until assigned.
        /// </summary>
        public string chapterIcon;//章节图标
        public string chapterRes;//章节资源
        public string chapterImage;//章节图片
        public int curDungeon;//章节当前进度 

        public int itemNum;//章节货币数
        /// <summary>
        /// The outer list starts with no inner lists, so an index into it needs a prior Add.
        /// </summary>
        public List<List<int>> taskLists = new List<List<int>>();
        public List<ItemFrameWork> unlockCostList = new List<ItemFrameWork>();
        /// <summary>
        /// Assigning through the indexer replaces an existing entry, while Add throws on a
        /// duplicate key.
        /// </summary>
        public Dictionary<int, List<int>> siderTaskDic = new Dictionary<int, List<int>>();
        public List<int> unLockSiders = new List<int>();
        public List<int> unLockUpgradeSlot = new List<int>();
        public List<int> taskTage = new List<int>();
        public List<int> unLockTask = new List<int>();
        public List<int> tageNum = new List<int>();
        public List<int> unLockGift = new List<int>();
        public List<int> giftIdList = new List<int>();
        public List<int> cliamedGifts = new List<int>();
        public List<int> siderUnlockList = new List<int>();
        public List<int> curSiderList = new List<int>();
        public List<int> tageUnLockUpgrade = new List<int>();//用到的哪个升阶配置
        public Dictionary<int, ItemFrameWork> upgradeDic = new Dictionary<int, ItemFrameWork>();
        /// <summary>
        /// Reading an absent key through the indexer throws KeyNotFoundException, and TryGetValue
        /// avoids that.
        /// </summary>
        public Dictionary<string, int> sliderStateList = new Dictionary<string, int>();//slider主题按钮状态
        public List<int> taskStatusList = new List<int>();
    }
}
