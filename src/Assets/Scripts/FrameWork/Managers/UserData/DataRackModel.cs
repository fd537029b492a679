/*
 * Holds the state of one race task: whether a race may start, when the last one began, the chosen
 * race ID, its gift list in rank order and which gifts have been claimed. LoadRaceData picks a
 * race ID from the task table. ResetRaceData then fills the gift list and curTaskId from that
 * race's row. DoRaceModelStart stamps the start time and blocks new races. IsCanDoRace reopens
 * them once 24 whole hours have passed, and DoRaceModelEnd reopens them directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// 竞速任务的数据模型
    /// </summary>
    public class DataRackModel : UserDataBase
    {

        /// <summary>
        /// 表示是否可以进行竞速，已经是否进行过竞速任务（单局游戏内只能进行一次竞速，完成一次竞速后需要退出该竞速任务，方可进行新的竞速任务）
        /// </summary>
        public bool canDoRace = false;

        /// <summary>
        /// 上一次执行竞速任务的时间，针对有最少的执行竞速任，类型为：****-**-** **:**:**（年-月-日 时-分-秒，秒只做历史备份）
        /// </summary>
        public string lastRaceDate = string.Empty;

        /// <summary>
        /// 表示这次竞速任务获得的领取物品列表
        /// </summary>
        public List<int> _lstGetGiftIndex = new List<int>();

        /// <summary>
        /// 表示此次竞速任务获得的竞速物品,其中DetailID按顺序与Rank一致
        /// </summary>
        public List<string> _lstGifts = new List<string>();

        /// <summary>
        /// 此次竞速任务的排名
        /// </summary>
        public int raceRank = 0;

        /// <summary>
        /// 当前的竞速id
        /// </summary>
        public int raceId = 0;//竞速id

        //转型任务编号
        private int changeTypeNo = 12;
        /// <summary>
        /// Width of the upper band of race IDs that LoadRaceData favours once a task's RaceId
        /// reaches changeTypeNo. See the worked example there.
        /// </summary>
        private int taskRange = 6;

        /// <summary>
        /// 获取上一次执行竞速任务的时间
        /// </summary>
        /// <returns>The last race date.</returns>
        public string GetLastRaceDate()
        {
            return lastRaceDate;
        }

        /// <summary>
        /// 得到我的竞速排名
        /// </summary>
        /// <returns>The race rank.</returns>
        public int GetMyRaceRank()
        {
            return raceRank;
        }

        /// <summary>
        /// 获取礼物列表数据
        /// </summary>
        /// <returns>The gifts data.</returns>
        public List<int> GetGiftIndexsData()
        {
            return _lstGetGiftIndex;
        }

        /// <summary>
        /// 获取竞速ID
        /// </summary>
        /// <returns>The race id.</returns>
        public int GetRaceId()
        {
            return raceId;
        }

        public int GetTaskId()
        {
            // Filled by ResetRaceData from the chosen race's row.
            return curTaskId;
        }

        /// <summary>
        /// 判断是否可以执行竞速任务
        /// </summary>
        /// <returns><c>true</c>, if can do race was ised, <c>false</c> otherwise.</returns>
        public bool IsCanDoRace()
        {
            // Overwrites canDoRace rather than only reading it. Elapsed time is truncated to whole
            // hours, so 23.9 hours still gives false. A negative span, where the clock now reads
            // earlier than the stamp, gives true.
            if (string.IsNullOrEmpty(lastRaceDate))
            {
                canDoRace = true;
            }
            else
            {
                // Parsing uses the current culture, which is also the culture DoRaceModelStart
                // formats the stamp with.
                DateTime lastTime = Convert.ToDateTime(lastRaceDate);
                DateTime ntime = Convert.ToDateTime(System.DateTime.Now);
                int hours = (int)ntime.Subtract(lastTime).TotalHours;
                if (hours >= 24 || hours < 0)
                {
                    canDoRace = true;
                }
                else
                {
                    canDoRace = false;
                }
            }
            return canDoRace;
        }

        /// <summary>
        /// 获取礼物的详细列表信息
        /// </summary>
        /// <returns>The gift data.</returns>
        public List<string> GetGiftData()
        {
            return _lstGifts;
        }
       
        /// <summary>
        /// 加载竞速任务数据
        /// </summary>
        /// <param name="taskId">任务ID（string）.</param>
        public void LoadRaceData(string taskId)
        {
            // Both lists are cleared first because ResetRaceData only appends to _lstGifts.
            _lstGetGiftIndex.Clear();
            _lstGifts.Clear();
            int raceid = 0;
            Class_task clsTask = Class_task.Data[taskId];
            if (clsTask != null)
            {
                int curTaskRaceId = clsTask.RaceId;
                // For RaceIds of changeTypeNo and above, 3 of the 10 outcomes of Range(0, 10) pick
                // an older race and the rest pick from the top band. With RaceId 15, the first
                // branch draws 1 to 8 and the second draws 9 to 15, since integer Range excludes
                // its upper bound. Below 12, RaceId 7 draws 1 to 7.
                if (curTaskRaceId >= changeTypeNo)
                {
                    if (UnityEngine.Random.Range(0, 10) <= 2)//百分之三十的概率不随机数范围
                    {
                        raceid = UnityEngine.Random.Range(1, curTaskRaceId-taskRange);
                    }
                    else
                    {
                        raceid = UnityEngine.Random.Range(curTaskRaceId-taskRange, curTaskRaceId + 1);
                    }
                }
                else
                {
                    raceid = UnityEngine.Random.Range(1, curTaskRaceId + 1);
                }
            }
            else
            {
                // With a null task row, races are blocked and raceId becomes 0 before
                // ResetRaceData runs.
                canDoRace = false;
            }
            raceId = raceid;
            ResetRaceData();
        }

        /// <summary>
        /// 重置竞速数据
        /// </summary>
        public void ResetRaceData()
        {
            // Looks up the race by raceId, parses its TaskId into curTaskId and appends each
            // '|'-separated RankGift entry in rank order. It does not clear _lstGifts, so calling
            // it on its own adds to any gifts already there.
            Class_race clsRace = Class_race.Data[raceId.ToString()];

            curTaskId = int.Parse(clsRace.TaskId);

            string[] gifts = clsRace.RankGift.Split('|');
            
            foreach (string givename in gifts)
            {
                _lstGifts.Add(givename);
            }
        }

        /// <summary>
        /// 完成竞速任务
        /// </summary>
        public void DoneRaceModel(int rank)
        {
            raceRank = rank;
            UpdateData();
        }

        public int curTaskId = 0;

        /// <summary>
        /// 执行领取礼物逻辑操作
        /// </summary>
        public void DoneGift(int giftIndex)
        {
            // giftIndex is 1-based, so index 1 claims _lstGifts[0]. A repeated index returns
            // before the bag is touched, so each gift is granted once per loaded race.
            if (_lstGetGiftIndex.Contains(giftIndex)) return;
            //处理礼物相关逻辑
            UDCore.UD.Unity.TSingleBehaviour<GameDataManager>.Instance.ExUserData.Bag.ChangeNum(_lstGifts[giftIndex-1]);
            //处理竞速游戏领取礼物数据项
            _lstGetGiftIndex.Add(giftIndex);
            
            UpdateData();
        }

        /// <summary>
        /// 完成当前的竞速任务，以便解锁下一个竞速任务
        /// </summary>
        public void DoRaceModelEnd()
        {
            // Reopens racing in memory only, with no UpdateData call.
            if (!canDoRace)
            {
                canDoRace = true;
            }
        }

        public void DoRaceModelStart()
        {
            // Does nothing when racing is already blocked, so the first start's stamp and rank
            // reset are kept. The stamp is the short date and the long time joined by a space,
            // which is the form IsCanDoRace parses back.
            if (canDoRace)
            {
                canDoRace = false;
                string time = System.DateTime.Now.ToLongTimeString();
                string date = System.DateTime.Now.ToShortDateString();
                lastRaceDate = date + " " + time;
                raceRank = 0;
                UpdateData();
            }
        }
    }
}
