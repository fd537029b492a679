/*
 * Holds static feature flags and builds made-up leaderboard entries. GetRankList draws distinct
 * names and head icons from the Class_rankhead table, skipping key "1". It scores each entry with
 * Util.GetRandRankScore by its 1-based draw position, sorts by score from high to low, and numbers
 * the ranks from 1. Setting IsHalloweenFesival to true fills the ExUserData rank store only while
 * it is empty, using the festival "1" row. Setting it to false clears that store if it has
 * entries.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.Utils;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.GameSetting
{
	public class RankSlot
	{
		public int rank;

		public string name;

		public int score;

		public string iconName;
	}

	public class GameGlobalSetting
	{
		public static bool UseStartAnimation = false;

		public static bool CanCloseSceneCamera = true;

		public static bool OpenPaySystem = false;

		public static bool OpenLevelGift
		{
			get
			{
				return GameGlobalSetting.isOpenLevelGift;
			}
			set
			{
				GameGlobalSetting.isOpenLevelGift = value;
			}
		}

		public static bool UseItemTipOnBattleEnd = false;

		public static bool IsShowGrayButton = false;

		public static bool IsOpenDragFood = false;

		private static bool isOpenLevelGift = false;

		public static string festival = "1";

		/// <summary>
		/// num must not exceed the number of rankhead keys other than "1". Each draw removes its
		/// key from the pool, so no name repeats. maxScore, max and min go straight to
		/// Util.GetRandRankScore.
		/// </summary>
		public static List<RankSlot> GetRankList(int num, int maxScore, int max, int min)
		{
			List<RankSlot> list = new List<RankSlot>();
			List<string> list2 = new List<string>();
			foreach (KeyValuePair<string, Class_rankhead> keyValuePair in Class_rankhead.Data)
			{
				if (keyValuePair.Key != "1")
				{
					list2.Add(keyValuePair.Key);
				}
			}
			for (int i = 0; i < num; i++)
			{
				RankSlot rankSlot = new RankSlot();
				int index = UnityEngine.Random.Range(0, list2.Count);
				rankSlot.name = Class_rankhead.Data[list2[index]].Name;
				rankSlot.iconName = "headicon_" + Class_rankhead.Data[list2[index]].HeadID;
				rankSlot.score = Util.GetRandRankScore(maxScore, i + 1, max, min);
				list2.Remove(list2[index]);
				list.Add(rankSlot);
			}
			// Ranks follow score, not draw order. For example, scores 50, 80 and 70 end up as rank
			// 1 = 80, rank 2 = 70 and rank 3 = 50.
			list.Sort((RankSlot x, RankSlot y) => y.score.CompareTo(x.score));
			for (int j = 0; j < num; j++)
			{
				list[j].rank = j + 1;
			}
			return list;
		}

		public static bool IsHalloweenFesival
		{
			get
			{
				return GameGlobalSetting._isHalloweenFesival;
			}
			set
			{
				if (value)
				{
					// Seeding happens only when the store is empty, so setting the flag to true
					// again keeps the existing entries.
					if (TSingleBehaviour<GameDataManager>.Instance.ExUserData.rank.rankInfos.Count == 0)
					{
						List<RankInfo> list = new List<RankInfo>();
						for (int i = 0; i < Class_festival.Data["1"].Rankpersonnum; i++)
						{
							RankInfo rankInfo = new RankInfo();
							// With int bounds the upper bound is excluded, so keys "1" to "22" are
							// drawn, repeats are allowed, and each key must exist in
							// Class_rankhead.
							int index = UnityEngine.Random.Range(1, 23);
							rankInfo.name = Class_rankhead.Data[index.ToString()].Name;
							rankInfo.head = Class_rankhead.Data[index.ToString()].HeadID;
							rankInfo.score = Util.GetRandRankScore(int.Parse(Class_festival.Data["1"].Rankhighscore), i + 1, Class_festival.Data["1"].Rankscoreparm1, Class_festival.Data["1"].Rankscoreparm2);
							list.Add(rankInfo);
						}
						// SetInfo and then SortInfors must run before the loop below, which reads
						// sortInfors by the rank strings "1" to "10".
						TSingleBehaviour<GameDataManager>.Instance.ExUserData.rank.SetInfo(list);
						TSingleBehaviour<GameDataManager>.Instance.ExUserData.rank.SortInfors();
						List<string> list2 = new List<string>();
						foreach (KeyValuePair<string, Class_rankhead> keyValuePair in Class_rankhead.Data)
						{
							if (keyValuePair.Key != "1")
							{
								list2.Add(keyValuePair.Key);
							}
						}
						// Replaces the heads and names of the top ten sorted entries with distinct
						// picks, since the draws above can repeat. This needs at least ten sorted
						// entries and at least ten pool keys.
						for (int j = 0; j < 10; j++)
						{
							RankInfo rankInfo2 = new RankInfo();
							int index2 = UnityEngine.Random.Range(0, list2.Count);
							TSingleBehaviour<GameDataManager>.Instance.ExUserData.rank.sortInfors[(j + 1).ToString()].head = Class_rankhead.Data[list2[index2]].HeadID;
							TSingleBehaviour<GameDataManager>.Instance.ExUserData.rank.sortInfors[(j + 1).ToString()].name = Class_rankhead.Data[list2[index2]].Name;
							list2.Remove(list2[index2]);
						}
					}
				}
				else if (TSingleBehaviour<GameDataManager>.Instance.ExUserData.rank.rankInfos.Count != 0)
				{
					TSingleBehaviour<GameDataManager>.Instance.ExUserData.rank.CleanInfo();
				}
				// The backing field is updated only after the store has changed, in every branch.
				GameGlobalSetting._isHalloweenFesival = value;
			}
		}

		private static bool _isHalloweenFesival = false;

		public static int nowChoiseHallowLev = 0;

		public static bool IsHalloweenFesivalSkinOpen = false;
	}
}
