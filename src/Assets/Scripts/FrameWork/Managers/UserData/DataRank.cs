/*
 * Holds a list of ranking rows and builds a numbered ranking that adds the local entry, scored
 * from the halloween data's RankScore. The result is kept both in the rows' index fields and in a
 * map keyed by rank.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// Plain ranking row. A new instance starts with a placeholder name and head, index 0 and score
    /// 0.
    /// </summary>
    public class RankInfo
    {
        //名字
        public string name = "lili";
        //头像
        public string head = "1";
        //排名
        public int index = 0;
        //分数
        public int score = 0;
    }

    public class DataRank : UserDataBase
    {
        public List<RankInfo> rankInfos = new List<RankInfo>();
        public Dictionary<string, RankInfo> sortInfors = new Dictionary<string, RankInfo>();

        public RankInfo myRankInfo = new RankInfo();

        public void SetInfo(List<RankInfo> _rankInfos)
        {
            // Keeps the caller's list itself, so later changes to that list show up here.
            rankInfos = _rankInfos;
            UpdateData();
        }

        public void CleanInfo()
        {
            rankInfos.Clear();
            UpdateData();
        }

        public void AddInfo(RankInfo a)
        {
            rankInfos.Add(a);
            UpdateData();
        }

        //根据自己的信息  和  排名信息  进行排序.... 给个备份...
        public void SortInfors()
        {
            // Works on a copy of the list held by GameDataManager's rank data, so adding the local
            // entry leaves that list unchanged. The RankInfo objects themselves are shared, so
            // their index fields are updated in place.
            List<RankInfo> RankInfos = new List<RankInfo>(GameDataManager.Instance.ExUserData.rank.rankInfos);
            
            myRankInfo.name = "amy";
            myRankInfo.head = "1";
            myRankInfo.score = GameDataManager.Instance.ExUserData.halloween.RankScore;

            //加自己的信息...
            RankInfos.Add(myRankInfo);

            //排序...
            RankInfos.Sort(delegate(RankInfo r1, RankInfo r2) {
                // Negating CompareTo sorts by score, highest first: scores 80, 50 and 30 plus a
                // local 60 become 80 (1), 60 (2), 50 (3), 30 (4). List.Sort is not stable, so
                // equal scores may come out in either order.
                return -r1.score.CompareTo(r2.score);
            });

            sortInfors.Clear();

            //备份...
            for (int i = 0; i < RankInfos.Count; i++)
            {
                RankInfos[i].index = i + 1;
                // Keys are the 1-based rank as a string. The Clear above keeps Add from throwing
                // when this runs again.
                sortInfors.Add((i+1).ToString(), RankInfos[i]);
            }

            UpdateData();
        }
    }
}
