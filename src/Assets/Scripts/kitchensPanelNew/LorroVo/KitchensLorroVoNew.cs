/*
 * Manages the slots of a lorrovo station. At start it activates the first MakingTrench items when
 * the tool type is unlocked, adds the panel's summed go-bad times to each active item, and shows
 * lock covers for the other slots. AddMaterial sorts the active items by go-bad time and puts the
 * material into the first non-full item whose current tool type is listed in the material's
 * FrontType, reporting the result through a callback. HaveMaterialFood and HaveMakeFood check the
 * active items against that same FrontType list.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Scripts.kitchensPanelNew.LorroVo
{
    public class KitchensLorroVoNew : MonoBehaviour
    {
        public KitchensPanelNew panel;
        public List<GameObject> LockObjs = new List<GameObject>();
        public List<KitchensLorroVoItemNew> LorroVoItem = new List<KitchensLorroVoItemNew>();
        /// <summary>
        /// Filled once in Start, and only these items receive materials; every AddMaterial call
        /// re-sorts this list in place.
        /// </summary>
        private List<KitchensLorroVoItemNew> LorroVoItemActive = new List<KitchensLorroVoItemNew>();
        public string ToolsType;

        void Start()
        {
            long currentLv = panel.GetToolTypeLv(ToolsType.TrimEnd());
            Class_tools tools_data = TSingleBehaviour<GameDataManager>.Instance.getToolsData(ToolsType, currentLv);
            var panelLevel = panel.levelId;

            if (tools_data != null)
            {
                for (var i = 0; i < LorroVoItem.Count; i++)
                {
                    // Example: with MakingTrench 2, four items and the type unlocked, items 0 and
                    // 1 are shown and items 2 and 3 are hidden. A locked type hides every item.
                    if (i < tools_data.MakingTrench && panel.CheckUnlock(tools_data.ToolsType.ToString()))
                    {
                        LorroVoItemActive.Add(LorroVoItem[i]);
                        // Both go-bad counters of each active item grow by the sum of all
                        // goBadCdTime entries; for example, entries 5 and 10 add 15 to each.
                        for (int j = 0; j < panel.goBadCdTime.Count; j++)
                        {
                            LorroVoItem[i].totalGoBadTime += panel.goBadCdTime[j];
                            LorroVoItem[i].tempTotalGoBadTime += panel.goBadCdTime[j];
                        }
                        LorroVoItem[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        LorroVoItem[i].gameObject.SetActive(false);
                    }
                }

                // Lock covers follow the same index rule in reverse: a cover shows for each index
                // at or beyond MakingTrench, or for every index when the type is locked.
                for (int i = 0; i < LockObjs.Count; i++)
                {
                    if (i < tools_data.MakingTrench && panel.CheckUnlock(tools_data.ToolsType.ToString()))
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

        /// <summary>
        /// FrontType and Food are parallel semicolon-separated lists. The position of an item's
        /// tool type in FrontType picks its Food entry; for example, with FrontType "11;12" and
        /// Food "31;32", an item of type 12 receives 32.
        /// </summary>
        public void AddMaterial(string _makeId, Action<bool> action = null)
        {
            Class_material material = Class_material.Data[_makeId];
            string[] targetTypeList = material.FrontType.Split(';');
            // Sorts in ascending order of tempTotalGoBadTime, with GameObject names breaking ties,
            // so the item with the smallest value is tried first and the order is stable between
            // calls.
            LorroVoItemActive.Sort((item1, item2) => {
                if (item1.tempTotalGoBadTime != item2.tempTotalGoBadTime)
                {
                    return item1.tempTotalGoBadTime.CompareTo(item2.tempTotalGoBadTime);
                }
                else
                {
                    return item1.name.CompareTo(item2.name);
                }
            });
            var ss = false;
            for (var i = 0; i < LorroVoItemActive.Count; i++)
            {
                if (targetTypeList.Contains(LorroVoItemActive[i].NowToolsTypeId))
                {



                    int index = new List<string>(targetTypeList).IndexOf(LorroVoItemActive[i].NowToolsTypeId);
                    string[] foodTypeList = material.Food.Split(';');
                    if (!LorroVoItemActive[i].IsFull)
                    {
                        LorroVoItemActive[i].SetAddRawId(_makeId, material.MaterialTypeLv, foodTypeList[index]);
                        ss = true;
                        break;
                    }
                }
            }
            // Reports false when no active item matches or every matching item is full; the
            // callback may be null.
            action?.Invoke(ss);
        }

        /// <summary>
        /// True as soon as any active item's current tool type appears in FrontType, whether or not
        /// that item is full.
        /// </summary>
        public bool HaveMaterialFood(string _makeId)
        {
            var haveItem = false;
            Class_material material = Class_material.Data[_makeId];
            string[] frontTypeList = material.FrontType.Split(';');

            for (int i = 0; i < LorroVoItemActive.Count; i++)
            {
                if (frontTypeList.Contains(LorroVoItemActive[i].NowToolsTypeId))
                {
                    haveItem = true;
                    break;
                }
            }
            return haveItem;
        }

        /// <summary>
        /// True only when a matching item already holds this make ID and holds fewer IDs than
        /// FrontType has entries. Example: with three FrontType entries, an item holding two IDs
        /// including this one gives true, while one holding three is skipped and the search
        /// continues. An unknown material gives false.
        /// </summary>
        public bool HaveMakeFood(string _makeId)
        {
            bool haveItem = false;
            Class_material material = Class_material.Data[_makeId];
            if (material != null)
            {
                string[] frontTypeList = material.FrontType.Split(';');
                for (int i = 0; i < LorroVoItemActive.Count; i++)
                {
                    if (frontTypeList.Contains(LorroVoItemActive[i].NowToolsTypeId) && LorroVoItemActive[i].HaveMakeId(_makeId))
                    {
                        if (frontTypeList.Length <= LorroVoItemActive[i].NowMakeIdList.Count)
                        {
                            haveItem = false;
                            continue;
                        }
                        else
                        {
                            haveItem = true;
                            break;
                        }
                    }
                }
            }
            return haveItem;
        }

    }


}
