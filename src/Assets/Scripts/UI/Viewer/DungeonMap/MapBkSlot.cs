/*
 * Fills one entry of the scrolling map with the background prefab for the current chapter and
 * page. Reset first unregisters the old prefab's end effects, upgrade slots and ad slot from the
 * DungeonMapPanel lists. It then destroys the old prefab, spawns "mapBk_<chapterId>_<id+1>", sizes
 * this RectTransform to match, and registers the new prefab's slots. Reset writes the panel's
 * curMapObjIndex, and LoadMapAdSlot compares it with curMapAdMapObjIndex to decide whether this
 * page hosts the ad slot. ResetSize spawns page 1 only to copy its size.
 */
using UDCore.UD.Unity;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Component;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.Viewer.DungeonMap
{
    public class MapBkSlot : UIScrollSlot
    {
        [HideInInspector]
        public GameObject mapBk;
        /// <summary>
        /// The component on mapBk whose lists drive the Load and Remove methods.
        /// </summary>
        [HideInInspector]
        public MapBkObj mapBkObj;
        [HideInInspector]
        public DungeonMapPanel mainPanel;
        /// <summary>
        /// Not assigned in this class; RemoveMapAdSlot hands it back to the panel and nulls it.
        /// </summary>
        [HideInInspector]
        public MapRewardSlot mapAdSlot;
        [HideInInspector]
        public int slotId;

        private void Awake()
        {
            // The DungeonMapPanel is reached two parentUI levels up from this scroll slot.
            mainPanel = parentUI.parentUI.GetComponent<DungeonMapPanel>();
        }

        public override void Reset(int id)
        {
            curIndex = id;
            // The Remove calls must run while mapBkObj still refers to the old prefab, before that
            // prefab is destroyed and replaced.
            RemoveFinishEffect();
            RemoveUpgradeSlot();
            RemoveMapAdSlot();
            // Written before LoadMapAdSlot reads it, so the ad check compares against this page's
            // id.
            mainPanel.curMapObjIndex = id;
            slotId = id;
            // Names are 1-based: id 0 becomes mapBkSlot_1 and, for chapter 2, spawns mapBk_2_1.
            name = "mapBkSlot_" + (id+1).ToString();
            if (mapBk != null)
            {
                Destroy(mapBk);
                mapBk = null;
            }
            string mapID = mainPanel.mapData.chapterId.ToString();
            mapBk = TSingleBehaviour<PoolManager>.Instance.Spawn("mapBk_" + mapID + "_" + (id + 1).ToString(), PanelViewName.DungeonMapPanel, typeof(GameObject), true) as GameObject;
            if (mapBk != null)
            {
                mapBk.name = "mapBk_" + mapID + "_" + (id + 1).ToString();
                mapBk.transform.SetParent(transform);
                mapBk.transform.localScale = Vector3.one;
                mapBk.transform.localPosition = Vector3.zero;
                // Copies the prefab's rect size so the scroll view lays this entry out at the
                // background's size.
                GetComponent<RectTransform>().sizeDelta = new Vector2(mapBk.GetComponent<RectTransform>().rect.width, mapBk.GetComponent<RectTransform>().rect.height);
                mapBkObj = mapBk.GetComponent<MapBkObj>();
            }   
            LoadFinishEffect();
            LoadUpgradeSlot();
            LoadMapAdSlot();
        }

        /// <summary>
        /// Spawns page 1 of the chapter only to measure it, then destroys that instance.
        /// </summary>
        public void ResetSize() {
            string mapID = mainPanel.mapData.chapterId.ToString();
            mapBk = TSingleBehaviour<PoolManager>.Instance.Spawn("mapBk_" + mapID + "_1", PanelViewName.DungeonMapPanel, typeof(GameObject), true) as GameObject;
            if (mapBk != null)
            {
                mapBk.transform.SetParent(transform);
                mapBk.transform.localScale = Vector3.one;
                mapBk.transform.localPosition = Vector3.zero;
                GetComponent<RectTransform>().sizeDelta = new Vector2(mapBk.GetComponent<RectTransform>().rect.width, mapBk.GetComponent<RectTransform>().rect.height);
                Destroy(mapBk);
            }
        }

        /// <summary>
        /// The Contains check skips items the panel list no longer holds.
        /// </summary>
        public void RemoveFinishEffect()
        {
            if (mapBkObj != null)
            {
                foreach (var item in mapBkObj._lstEndEffectSlot)
                {
                    if (mainPanel._lstFinishEffectSlot.Contains(item))
                    {
                        mainPanel._lstFinishEffectSlot.Remove(item);
                    }                   
                }
            }
        }

        /// <summary>
        /// Adds only items not already registered, setting parentUI before Init and Reset.
        /// </summary>
        public void LoadFinishEffect()
        {
            if (mapBkObj != null)
            {
                foreach (var item in mapBkObj._lstEndEffectSlot)
                {
                    if (!mainPanel._lstFinishEffectSlot.Contains(item))
                    {
                        mainPanel._lstFinishEffectSlot.Add(item);
                        item.parentUI = mainPanel;
                        item.Init();
                        item.Reset();
                    }
                }

            }
        }

        public void RemoveUpgradeSlot()
        {
            if (mapBkObj != null)
            {
                foreach (var item in mapBkObj._lstDungeonUpgradeSlot)
                {
                    if (mainPanel._lstDungeonUpgradeSlot.Contains(item))
                    {
                        mainPanel._lstDungeonUpgradeSlot.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// parentUI is assigned before Reset because DungeonUpgradeSlot.Reset reads
        /// parentUI.mapData immediately.
        /// </summary>
        public void LoadUpgradeSlot()
        {
            if (mapBkObj != null)
            {
                foreach (var item in mapBkObj._lstDungeonUpgradeSlot)
                {
                    if (!mainPanel._lstDungeonUpgradeSlot.Contains(item))
                    {
                        mainPanel._lstDungeonUpgradeSlot.Add(item);
                        item.parentUI = mainPanel;
                        item.Reset();
                    }
                }

            }
        }

        public void LoadMapAdSlot()
        {
            // Only the page whose index equals curMapAdMapObjIndex asks the panel to load the ad
            // slot.
            if (mapBkObj != null&& mainPanel.curMapObjIndex == mainPanel.curMapAdMapObjIndex)
            {
                mainPanel.LoadMapAdSlot();
            }
        }

        public void RemoveMapAdSlot() 
        {
            // Does nothing when no ad slot is attached, so Reset can call it on every page.
            if (mapAdSlot!=null)
            {
                mainPanel.RemoveMapAdSlot(mapAdSlot);
                mapAdSlot = null;
            }
        }
    }
}
