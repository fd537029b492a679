/*
 * Tracks effects by type. AddEffect stores each one under a new id in effDic and lists that id
 * under its type in rankDic. RemoveEffect undoes both, and GetHeightLevForType returns every id
 * tied for a type's highest level. InsData clears everything and resets the counter, so ids
 * restart at 1.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.KitchensPanelClient.EffectCounter
{
    /// <summary>
    /// 效果值计数信息
    /// </summary>
    public class EffectValueCounter
    {

        private int idCounter = 0;
        /// <summary>
        /// 技能的列表，key是ID，value是技能数据
        /// </summary>
        private Dictionary<int, EffectData> effDic = new Dictionary<int, EffectData>();
        /// <summary>
        /// key是efectKEY，value的技能ID的列表
        /// </summary>
        private Dictionary<int, List<int>> rankDic = new Dictionary<int, List<int>>();


        public EffectValueCounter() {
            InsData();
        }

        public void InsData() {
            idCounter = 0;
            rankDic.Clear();
            effDic.Clear();
        }

        public EffectData GetDataById(int id) {
            if (effDic.ContainsKey(id)) {
                return effDic[id];
            } else {
                Debug.LogError("效果字典里没有这个东西");
            }
            return null;
        }


        /// <summary>
        /// 添加一个效果
        /// </summary>
        /// <param name="mSkillName">技能的key（方便删除、）</param>
        /// <param name="mEffectType">效果类型（加速，加速时间）</param>
        /// <param name="mLevel">技能等级</param>
        /// <param name="value">具体数值</param>
        /// <returns>返回id方便删除</returns>
        public int AddEffect(string mSkillName, int mEffectType, int mLevel, int value) {
            // The counter rises by one per call, so effDic.Add never meets a duplicate key between
            // resets.
            idCounter++;
            EffectData newData = new EffectData();
            newData.id = idCounter;
            newData.skillName = mSkillName;
            newData.effectType = mEffectType;
            newData.levl = mLevel;
            newData.value = value;
            effDic.Add(newData.id, newData);
            // A type's list is created on first use and kept after it empties, in which case
            // GetHeightLevForType returns an empty list.
            if (!rankDic.ContainsKey(mEffectType)) {
                rankDic.Add(mEffectType, new List<int>());
            }
            rankDic[mEffectType].Add(idCounter);
            return idCounter;
        }

        public void RemoveEffect(int id) {
            if (!effDic.ContainsKey(id)) {
                Debug.LogError("尝试删除不存在的 效果：" + id);
                return;
            }
            // The type must be read before effDic.Remove, because the entry is the only link from
            // the id to its rankDic list.
            int key = effDic[id].effectType;
            if (rankDic.ContainsKey(key)) {
                if (rankDic[key].Contains(id)) {
                    rankDic[key].Remove(id);
                } else {
                    Debug.LogError("尝试删除不存在的效果排行内的数据：" + id);
                }
            } else {
                Debug.LogError("尝试删除不存在的效果排行字典的效果：" + key);
            }
            effDic.Remove(id);
        }



        /// <summary>
        /// 获取某一类型的最高等级
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<int> GetHeightLevForType(int type) {
            List<int> max = new List<int>();
            if (rankDic.ContainsKey(type)) {
                int tempMax = 0;
                foreach (var tempId in rankDic[type]) {
                    // A strict > starts a new group and == extends it, so levels 2, 4, 4 return
                    // both ids with level 4. Because tempMax starts at 0, a type whose levels are
                    // all negative yields an empty list.
                    if (effDic[tempId].levl > tempMax) {
                        tempMax = effDic[tempId].levl;
                        max.Clear();
                        max.Add(tempId);
                    } else if (effDic[tempId].levl == tempMax) {
                        max.Add(tempId);
                    }
                }
            }
            return max;
        }



    }
}
