/*
 * Singleton registry of satisfaction speed effects. ChangeBufStatisfaction stores an entry under a
 * fresh id, and BackChangeBuf removes it by that id. BufStatisfactionRadio picks the entry to
 * apply by level. Clear empties the registry but keeps the id counter.
 */
using System.Collections.Generic;

using Assets.Scripts.kitchensPanelNew;
using UDCore.UD.Single;
using Assets.Scripts.KitchensPanelClient.EffectCounter;
using UnityEngine;

namespace Assets.Scripts.KitchensPanelClient.Buf
{
    public class BufCtrl : TSingle<BufCtrl>
    {
        private int idCounter;

        public int effectLevel;


        // 4 增加(减少)食客速度效果
        public int ChangeBufStatisfaction(string skillName, int radio, int lev) {
            // Ids start at 1 and are never reused, even after Clear, so a stale id passed to
            // BackChangeBuf only logs a failure.
            idCounter++;
            EffectData tempData = new EffectData();
            tempData.id = idCounter;
            tempData.levl = lev;
            tempData.skillName = skillName;
            tempData.effectType = 1;
            tempData.value = radio;
            speedDatas.Add(idCounter, tempData);
            return idCounter;
        }

        /// <summary>
        /// 移除加减速效果
        /// </summary>
        public void BackChangeBuf(int id) {
            if (speedDatas.ContainsKey(id)) {
                Debug.LogError("移除满意度加减速效果：" + id);
                speedDatas.Remove(id);
            } else {
                Debug.LogError("移除满意度加减速效果失败，没有此id：" + id);
            }
        }

        public EffectData BufStatisfactionRadio {
            get {
                /**
                 * 取等级最大的
                 * 随机的话不知道是客户端的加速大还是技能的加速大
                 **/
                EffectData max = null;
                if (speedDatas.Count > 0) {
                    int temp = 0;
                    foreach (var tempData in speedDatas) {
                        // The >= test lets ties go to the later entry in enumeration order. For
                        // levels 2, 5, 5 the second 5 wins. Because temp starts at 0, an entry
                        // with a negative level is never picked, so the getter returns null when
                        // the registry is empty or every level is below 0.
                        if (tempData.Value.levl >= temp) {
                            temp = tempData.Value.levl;
                            max = tempData.Value;
                        }
                    }
                }
                return max;
            }
        }

        private Dictionary<int, EffectData> speedDatas = new Dictionary<int, EffectData>();


        public void Clear() {
            speedDatas.Clear();
        }


    }
}
