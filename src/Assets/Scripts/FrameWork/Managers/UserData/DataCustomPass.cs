/*
 * Keeps the player's level stars, claimed task and chapter rewards, chapter drop flags and
 * main-task page, and most setters call UpdateData only when a stored value changes. Stars are
 * kept per level in stardic, and they are summed into totalstar and, per chapter, into
 * chapterstardic. A level's chapter is found through a map built lazily from the Taskid column of
 * the chapter table. SetCurLevelID and UpdateStar both can move curlevelid through
 * UpdateCurLevelID, which also asks the Upgrade data to re-check tool unlocks.
 */
using System.Collections.Generic;
using System;
using UDCore.UD;
using Assets.Scripts.GameServer.Network.UserData;
using UDCore;
using UD = UDCore.UD;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// 任务相关内容【关卡 章节 日常】
    /// </summary>
    public class DataCustomPass : UserDataBase
    {
        //保存所有关卡的数据key=关卡id.value=星级
        public Dictionary<string, int> stardic = new Dictionary<string, int>();
        /// <summary>
        /// String chapter ID to the sum of its levels' stars; stars of levels with no known chapter
        /// are summed under "0".
        /// </summary>
        public Dictionary<string, int> chapterstardic = new Dictionary<string, int>();
        /// <summary>
        /// Level to 1 once a drop has been recorded; only the key's presence is ever checked.
        /// </summary>
        public Dictionary<string, int> chapterDropDic = new Dictionary<string, int>();
        //记录当前关卡
        public int curlevelid;
        /// <summary>
        /// Sum of all stars in stardic; a value of 0 lets InitTotalStar rebuild the sums.
        /// </summary>
        public int totalstar;

        /// <summary>
        /// Page (string) to claim count, which UpdateTaskGift only ever raises.
        /// </summary>
        public Dictionary<string, int> taskgift = new Dictionary<string, int>();
        /// <summary>
        /// Page to the distinct values recorded by UpdateChapterGift.
        /// </summary>
        public Dictionary<string, List<int>> chaptergift = new Dictionary<string, List<int>>();

        #region 日常任务
        public int ChapterPage;
        #endregion

        #region 章节进度奖励

        private Dictionary<int, int> chaptergiftlevels;
        /// <summary>
        /// Built once, on first use, from every chapter row: each ID in Taskid maps to that
        /// chapter's ID, and if an ID appears in several chapters the first one seen wins. Later
        /// table changes are not picked up.
        /// </summary>
        private Dictionary<int, int> ChapterGiftLevels
        {
            get
            {
                if (chaptergiftlevels == null)
                {
                    chaptergiftlevels = new Dictionary<int, int>();
                    using (var tor = Class_chapter.Data.GetEnumerator())
                    {
                        while (tor.MoveNext())
                        {
                            Class_chapter v = tor.Current.Value;
                            int chapterID = int.Parse(v.ID);
                            var sp = v.Taskid.Split('|');
                            for (int i = 0; i < sp.Length; i++)
                            {
                                var s = sp[i];
                                int id = int.Parse(s);
                                if (!chaptergiftlevels.ContainsKey(id))
                                {
                                    chaptergiftlevels.Add(id, chapterID);
                                }
                            }
                        }
                    }
                }
                return chaptergiftlevels;
            }
        }

        /// <summary>
        /// Returns 0 for a level that no chapter lists.
        /// </summary>
        private int GetChapterIDByLevelID(int levelID)
        {
            int chapterID = 0;
            if (ChapterGiftLevels.TryGetValue(levelID, out chapterID))
            {
                return chapterID;
            }
            return 0;
        }

        /// <summary>
        /// 领取次数
        /// </summary>
        [IFix.Core.IDTag(0)]
        public int GetGiftNum(int page)
        {
            if (taskgift.ContainsKey(page.ToString()))
            {
                return taskgift[page.ToString()];
            }
            return 0;
        }
        /// <summary>
        /// 领取次数
        /// </summary>
        [IFix.Core.IDTag(1)]
        public int GetGiftNum(string page)
        {
            // A page that does not parse becomes page 0.
            int t = 0;
            int.TryParse(page, out t);
            return GetGiftNum(t);
        }
        /// <summary>
        /// 刷新指定章节的指定值
        /// </summary>
        /// <param name="page"></param>
        /// <param name="num"></param>
        public void UpdateChapterGift(string page, int num)
        {
            // Each value is stored once per page, and UpdateData runs only when a new value is
            // added.
            if (chaptergift.ContainsKey(page))
            {
                if (!chaptergift[page].Contains(num))
                {
                    chaptergift[page].Add(num);
                    UpdateData();
                }
            }
            else
            {
                List<int> t = new List<int>();
                t.Add(num);
                chaptergift.Add(page, t);
                UpdateData();
            }
        }
        /// <summary>
        /// 检查指定章节的指定值
        /// </summary>
        /// <param name="page"></param>
        /// <param name="num"></param>
        public bool CheckChapterNum(string page, int num)
        {
            bool isGet = false;
            List<int> nums = null;
            if (chaptergift.TryGetValue(page, out nums) && nums.Contains(num))
            {
                return true;
            }
            return isGet;
        }

        /// <summary>
        /// 领取次数
        /// </summary>
        [IFix.Core.IDTag(0)]
        public void UpdateTaskGift(int page, int num)
        {
            // Negative counts become 0, and the stored count only rises: with 3 stored, 2 leaves
            // it at 3, while 5 stores 5.
            if (num < 0)
            {
                num = 0;
            }
            int g = GetGiftNum(page);
            if (num > g)
            {
                taskgift[page.ToString()] = num;
                UpdateData();
            }
        }
        /// <summary>
        /// 领取次数
        /// </summary>
        [IFix.Core.IDTag(1)]
        public void UpdateTaskGift(string page, int num)
        {
            int t = 0;
            int.TryParse(page, out t);
            UpdateTaskGift(t, num);
        }
        /// <summary>
        /// 移除指定页的领取次数
        /// </summary>
        /// <param name="page"></param>
        public void RemoveTaskGift(int page)
        {
            if (taskgift.ContainsKey(page.ToString()))
            {
                taskgift.Remove(page.ToString());
                UpdateData();
            }
        }
        /// <summary>
        /// 主线任务所在页
        /// </summary>
        /// <param name="value"></param>
        public void SetChapterPage(int value)
        {
            // Pages below 1 are stored as 1; an unchanged page skips UpdateData.
            if(value <= 1)
            {
                value = 1;
            }
            if (value != ChapterPage)
            {
                ChapterPage = value;
                UpdateData();
            }
        }

        public void SetChapterDrop(string level)
        {
            if (!chapterDropDic.ContainsKey(level))
            {
                chapterDropDic.Add(level, 1);
                UpdateData();
            }
        }
        /// <summary>
        /// 章节是否有掉落
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public bool HaveChapterDrop(string level)
        {
            if (chapterDropDic.ContainsKey(level))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 玩通关某个等级之后的数据
        /// </summary>
        /// <param name="id"></param>
        public void SetCurLevelID(int id)
        {
            // Clamps id to the range 0 to levelmax from the game parameter table, then replaces
            // all stars with 3 for levels 1 to id. totalstar is zeroed first because InitTotalStar
            // rebuilds only when it is 0; id 5 ends with totalstar 15 and curlevelid 5.
            if (id <= 0)
            {
                id = 0;
            }

            int levelmax = Class_gameparameter.Data["levelmax"].Value;
            if (id > levelmax)
            {
                id = levelmax;
            }

            stardic.Clear();
            totalstar = 0;

            for (int i = 1; i <= id; i++)
            {
                stardic.Add(i.ToString(), 3);
            }
            UpdateCurLevelID(id);
            InitTotalStar();
            UpdateData();
        }
        /// <summary>
        /// 获取某一等级的星星数
        /// </summary>
        /// <param name="levelid"></param>
        public int GetStar(int levelid)
        {
            if (stardic.ContainsKey(levelid.ToString()))
            {
                return stardic[levelid.ToString()];
            }
            else
            {
                return 0;
            }
        }

        public int GetChapterTotalStar(int chapterID)
        {
            if(chapterstardic.ContainsKey(chapterID.ToString()))
            {
                return chapterstardic[chapterID.ToString()];
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 更新关卡的星级
        /// </summary>
        /// <param name="levelid">关卡id</param>
        /// <param name="star">新的星级</param>
        public void UpdateStar(int levelid, int star)
        {
            // Any scored level above curlevelid advances it, even when no star is gained. Only an
            // improvement counts: raising a level from 1 to 3 stars adds 2 to totalstar and to its
            // chapter, while an equal or lower score changes nothing else and skips UpdateData.
            if (star > 0 && levelid > curlevelid)
            {
                UpdateCurLevelID(levelid);
            }
            int oldStar = GetStar(levelid);
            int addStar = star - oldStar;

            if (addStar > 0)
            {
                stardic[levelid.ToString()] = star;
                totalstar += addStar;
                int chapterID = GetChapterIDByLevelID(levelid);
                chapterstardic[chapterID.ToString()] = GetChapterTotalStar(chapterID) + addStar;
                InitTotalStar();
                UpdateData();
            }
        }
        /// <summary>
        /// 更新当前可挑战的最大关卡id
        /// </summary>
        /// <param name="levelid"></param>
        private void UpdateCurLevelID(int levelid)
        {
            curlevelid = levelid;
            UD.Unity.TSingleBehaviour<GameDataManager>.Instance.ExUserData.Upgrade.CheckUnlockTools();
        }
        /// <summary>
        /// 标记是否挑战过关卡
        /// </summary>
        /// <param name="levelid">关卡id</param>
        /// <returns>true：挑战过  false：没有挑战</returns>
        public bool HavePass(int levelid)
        {
            // A level counts as passed as soon as it has an entry, whatever its star count.
            return stardic.ContainsKey(levelid.ToString());
        }

        private void InitTotalStar()
        {
            // Rebuilds totalstar and chapterstardic from stardic only when totalstar is 0 and
            // there are stars to count; otherwise the existing sums are kept.
            if (totalstar == 0 && stardic.Count > 0)
            {
                chapterstardic.Clear();
                using (var tor = stardic.GetEnumerator())
                {
                    while (tor.MoveNext())
                    {
                        totalstar += tor.Current.Value;
                        int chapterID = GetChapterIDByLevelID(int.Parse(tor.Current.Key));
                        chapterstardic[chapterID.ToString()] = GetChapterTotalStar(chapterID) + tor.Current.Value;
                    }
                }
            }
        }

        #endregion
    }
}
