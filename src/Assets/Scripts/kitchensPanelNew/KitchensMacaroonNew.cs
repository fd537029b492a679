/*
 * Sets up the tray slots for one tool type and routes each ingredient to one of them. Start reads
 * the saved tool level, shows the first MakingTrench slots when the tool is unlocked, hides the
 * others and shows lock covers in their place. It also adds the panel's stage times to each active
 * slot. AddMaterial sorts the active slots by remaining melt time and places the ingredient on the
 * first slot that accepts it, reporting the result through the callback. HaveMaterialFood and
 * HaveMakeFood ask whether any active slot could take the ingredient or already holds it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.kitchensPanel;
using UDCore.UD;
using Assets.Scripts.FrameWork.Managers;
using System.Linq;

namespace Assets.Scripts.kitchensPanelNew
{
    /// <summary>
    /// 放置所有的马卡龙托盘，包括各级层数的内部托盘格对象数，初始化原料id
    /// </summary>
    public class KitchensMacaroonNew : MonoBehaviour
    {
        public KitchensPanelNew panel;
        public List<GameObject> LockObjs = new List<GameObject>();
        public List<KitchensMacaroonItemNew> MacaroonItem = new List<KitchensMacaroonItemNew>();
        public string ToolsType;//当前阶段的工具id
        //无法解锁状态（未激活）的托盘，不能被加入材料
        List<KitchensMacaroonItemNew> MacaroonItemActive = new List<KitchensMacaroonItemNew>();

        // Start is called before the first frame update
        void Start()
        {
            long level = panel.GetToolTypeLv(ToolsType.TrimEnd());	//从读档数据中  获得  工具类别对应的阶段id
            Class_tools tools = GameDataManager.Instance.getToolsData(ToolsType, level);		//依此获得对应的工具配置表中的值,并赋值给马卡龙托盘使用
            if (tools != null)
            {
                for (int i = 0; i < MacaroonItem.Count; i++)
                {
                    // A slot below index MakingTrench is shown only when the tool is unlocked; for
                    // example, MakingTrench 2 with four slots shows slots 0 and 1 and hides 2 and
                    // 3.
                    if (i < tools.MakingTrench&&panel.CheckUnlock(tools.ToolsType.ToString()))		//将阶段中配置的工具制作列表个数展示到场景中，超过这个数字的就隐藏
                    {
                        MacaroonItemActive.Add(MacaroonItem[i]);
                        for (int j = 0; j < panel.goBadCdTime.Count; j++)
                        {
                            // Both totals are added to whatever the slot already holds.
                            MacaroonItem[i].totalGoBadTime += panel.goBadCdTime[j];
                            MacaroonItem[i].tempTotalGoBadTime += panel.goBadCdTime[j];
                        }
                        MacaroonItem[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        MacaroonItem[i].gameObject.SetActive(false);
                    }
                }

                // Lock covers mirror the slots: a cover is hidden exactly where its slot is
                // active.
                for (int i = 0; i < LockObjs.Count; i++)
                {
                    if (i < tools.MakingTrench&&panel.CheckUnlock(tools.ToolsType.ToString()))
                    {
                        LockObjs[i].SetActive(false);
                    }
                    else
                    {
                        LockObjs[i].SetActive(true);
                    }
                }
            }
        }

        //点击原料（放置到当前马卡龙制作区域）：遍历马卡龙制作区域，寻找和原料format匹配的区域，其中排序有讲究（融化时间短的放在融化区）
        //执行匹配 ，将原料加到制作区
        public void AddMaterial(string _makeId,Action<bool> action=null)	//添加展示材料
        {
            Class_material thisMaterial = Class_material.Data[_makeId];		//获得原料数据
            string[] strs = thisMaterial.FrontType.Split(';');		//按格式要求 原料可以放到1-2处   strs数组内有1-2个当前工具栏类型
            
            // Slots with the least remaining melt time come first, and ties are broken by object
            // name so the order stays the same between calls.
            MacaroonItemActive.Sort(delegate(KitchensMacaroonItemNew item1, KitchensMacaroonItemNew item2)
            {
                if (item1.tempTotalGoBadTime == item2.tempTotalGoBadTime)
                {
                    return item1.name.CompareTo(item2.name);
                }
                return item1.tempTotalGoBadTime.CompareTo(item2.tempTotalGoBadTime);
            });
            
            for (int i = 0; i < MacaroonItemActive.Count; i++)
            {
                // A slot qualifies when it accepts one of the ingredient's front types and holds
                // fewer than three layers.
                if (strs.Contains(MacaroonItemActive[i].NowToolsTypeId) && MacaroonItemActive[i].IndexPos<3)
                {
                    // The third layer goes on only if the slot's base has the same make id;
                    // otherwise the search moves on to the next slot.
                    if (MacaroonItemActive[i].IndexPos == 2)
                    {
                        if (MacaroonItemActive[i].IsSameMacaroon(_makeId))
                        {
                            int index = new List<string>(strs).IndexOf(MacaroonItemActive[i].NowToolsTypeId);			//获得当前工具的位置
                            // The food id comes from the Food list at the same position as the
                            // matched front type; for example, FrontType "a;b" with Food "x;y"
                            // gives "y" for a slot on "b".
                            string[] strs2 = thisMaterial.Food.Split(';');
                            MacaroonItemActive[i].SetAddRawId(_makeId, thisMaterial.MaterialTypeLv, strs2[index]);	
                            if (action != null)
                            {
                                action(true);
                            }
                            return;
                        }
                    }
                    else
                    {
                        int index = new List<string>(strs).IndexOf(MacaroonItemActive[i].NowToolsTypeId);
                        string[] strs2 = thisMaterial.Food.Split(';');
                        MacaroonItemActive[i].SetAddRawId(_makeId, thisMaterial.MaterialTypeLv, strs2[index]);
                        if (action!=null)
                        {
                            action(true);
                        }

                        return;
                    }
                }
            }
            // No slot accepted the ingredient, so the callback gets false.
            if (action != null)
            {
                action(false);
            }
        }

        /// <summary>
        /// True if any active slot now accepts one of the ingredient's front types, whatever its
        /// layer count.
        /// </summary>
        public bool HaveMaterialFood(string _makeId)
        {
            bool ret = false;
            Class_material thisMaterial = Class_material.Data[_makeId];
            string[] strs = thisMaterial.FrontType.Split(';');
            for (int i = 0; i < MacaroonItemActive.Count; i++)
            {
                if (strs.Contains(MacaroonItemActive[i].NowToolsTypeId))
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// True if any active slot accepts one of the ingredient's front types and already lists
        /// its make id.
        /// </summary>
        public bool HaveMakeFood(string _makeId)
        {
            bool ret = false;
            Class_material thisMaterial = Class_material.Data[_makeId];
            string[] strs = thisMaterial.FrontType.Split(';');
            for (int i = 0; i < MacaroonItemActive.Count; i++)
            {
                if (strs.Contains(MacaroonItemActive[i].NowToolsTypeId) && MacaroonItemActive[i].HaveMakeId(_makeId))
                {
                    ret = true;
                }
            }
            return ret;
        }
    }
}
