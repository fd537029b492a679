/*
 * Holds the player's Halloween event state: the tip and story flags, rank score and position, the
 * level mapping, the gift config lists, and the claimed level and rank boxes. Most setters change
 * one field and then call UpdateData. SetLevGifts, SetLevs and SetRankGifts only swap in the given
 * object and do not call it. SetLevFinished reads levs, so it can only advance once levs holds the
 * current mapping.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.FrameWork.Managers.UserData;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    public class DataHalloween : UserDataBase
    {
        public bool isTipHallow = false;                                                                        //cj小手提示
        public bool isHallowStory = false;                                                             //roadMap是否强制播放万圣节剧情
        public int RankScore = 0;                                                                      //当前排行榜分数
        public Dictionary<string, string> levs = new Dictionary<string, string>();                      //关卡索引,服务器数据:levs:{1:10 3:20,2:15}
        public List<string> levGifts = new List<string>();                                          //关卡奖励info
        public List<string> rankGifts = new List<string>();                                         //排行榜奖励info
        public Dictionary<string, int> npcRank = new Dictionary<string, int>();        //NPC排名
        public int RankIndex = 0;                                                           //我的排名
        public List<string> levBoxReceived = new List<string>();                                   //已领取的关卡宝箱
        /// <summary>
        /// Box ids here are ints, while the two received lists hold strings.
        /// </summary>
        public List<int> rankBoxes = new List<int>();                                     //排行榜宝箱
        public List<string> rankBoxReceived = new List<string>();                                   //已领取的排行榜宝箱
        public int levFinished = 0;                                                                             //已完成关卡

        /// <summary>
        /// 设置小手提示
        /// </summary>
        public void SetIsTipHallow(bool _isTipHallow)
        {
            isTipHallow = _isTipHallow;
            UpdateData();
        }

        /// <summary>
        /// 是否播放剧情(主要用于roadMap的剧情)
        /// </summary>
        public void SetIsHallowStory(bool _isHalloweenStory)
        {
            isHallowStory = _isHalloweenStory;
            UpdateData();
        }

        /// <summary>
        /// 增加万圣节排行榜分数
        /// </summary>
        public void AddRankScore(int _score)
        {
            // Adds to the current score, so a negative _score lowers it. SetRankScore below
            // overwrites the score instead.
            RankScore += _score;
            UpdateData();
        }

        /// <summary>
        /// 设置当前排行榜分数（联网用）
        /// </summary>
        public void SetRankScore(int _score)
        {
            RankScore = _score;
            UpdateData();
        }

        /// <summary>
        /// 设置当前关卡奖励info(最新配置，联网用)
        /// </summary>
        public void SetLevGifts(List<string> _levGifts)
        {
            // Keeps the caller's list itself rather than a copy, so later changes the caller makes
            // to it show here.
            levGifts = _levGifts;
        }

        /// <summary>
        /// 设置当前关卡索引（联网用）
        /// </summary>
        public void SetLevs(Dictionary<string, string> _levs)
        {
            levs = _levs;
        }

        /// <summary>
        /// 设置最新排行榜奖励info(最新配置，联网用)
        /// </summary>
        public void SetRankGifts(List<string> _rankGifts)
        {
            rankGifts = _rankGifts;
        }

        /// <summary>
        /// 设置关卡完成
        /// </summary>
        public void SetLevFinished(int _lev)
        {
            // levs maps a string key holding an int to a level number held as a string. The first
            // key in dictionary order whose value matches _lev and whose number is not below
            // levFinished becomes the new levFinished, so the value never goes down. Example: with
            // levs {1:10, 3:20, 2:15}, levFinished 1 and _lev 20, key 3 is found and levFinished
            // becomes 3. A key that is not an integer makes int.Parse throw.
            if (levs.ContainsValue(_lev.ToString()))
            {
                foreach (string _key in levs.Keys)
                {
                    if (levs[_key].Equals(_lev.ToString()) && int.Parse(_key) >= levFinished)
                    {
                        levFinished = int.Parse(_key);
                        break;
                    }
                }
            }
            // Runs even when no key matched and levFinished stayed the same.
            UpdateData();
        }

        /// <summary>
        /// 调整排行榜排行(最新配置，联网用)
        /// </summary>
        public void ChangeRankIndex(int _index)
        {
            RankIndex = _index;
            UpdateData();
        }

        /// <summary>
        /// 添加已领取奖励的关卡
        /// </summary>
        public void AddLevBox(string _i)
        {
            // Duplicates are ignored, but UpdateData still runs on every call. AddRankBox and
            // AddRankBoxReceived below follow the same pattern.
            if (!levBoxReceived.Contains(_i))
            {
                levBoxReceived.Add(_i);
            }
            UpdateData();
        }

        /// <summary>
        /// 可领取排行榜奖励的关卡
        /// </summary>
        public void AddRankBox(int _i)
        {
            if (!rankBoxes.Contains(_i))
            {
                rankBoxes.Add(_i);
            }
            UpdateData();
        }

        /// <summary>
        /// 添加已领取奖励的排行
        /// </summary>
        public void AddRankBoxReceived(string _i)
        {
            if (!rankBoxReceived.Contains(_i))
            {
                rankBoxReceived.Add(_i);
            }
            UpdateData();
        }
    }
}
