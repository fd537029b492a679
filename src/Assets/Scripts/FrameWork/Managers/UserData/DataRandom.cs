/*
 * Stores named integer counters that never go below 0. A missing name reads as 0, and only an
 * actual change calls UpdateData.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// 随机数...
    /// </summary>
    public class DataRandom : UserDataBase
    {
        /// <summary>
        /// 随机数字 字符串 对应随机数 数据记录字段...
        /// </summary>
        public Dictionary<string, int> randomnum = new Dictionary<string, int>();

        /// <summary>
        /// 得到指定随机数字对应的数据...
        /// </summary>
        public int GetRandomNum(string id)
        {
            int num = 0;

            randomnum.TryGetValue(id, out num);

            return num;
        }

        /// <summary>
        /// 设置指定随机数字的数值...
        /// </summary>
        public bool SetRandomNum(string id, int num)
        {
            bool change = false;

            // Negative values clamp to 0. Since a missing name already reads as 0, setting 0 on it
            // stores nothing and returns false.
            if (num <= 0)
            {
                num = 0;
            }

            if (GetRandomNum(id) != num)
            {
                change = true;
                randomnum[id] = num;
            }

            if (change)
            {
                UpdateData();
            }

            return change;
        }

        /// <summary>
        /// 改变指定随机数的数值...
        /// </summary>
        public bool ChangeRandomNum(string id, int changenum)
        {
	        int num = GetRandomNum(id);
            // Example: a counter at 2 with changenum -5 gives -3, which is clamped to 0 before
            // SetRandomNum.
            num += changenum;
            if (num <= 0)
            {
                num = 0;
            }
            return SetRandomNum(id, num);
        }
    }
}
