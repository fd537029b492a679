/*
 * Smoothie tool that opens the first MakingTrench cups of its level when unlocked and hides the
 * rest. It then hands each ice cube to the first open cup not working. Start reads the level and
 * config and keeps the config for each cup's InitMsg. AddIceCubtToItem returns whether a free cup
 * was found. It also asks the linked ice cube to play the animation that matches that cup's index.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using System;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
namespace Assets.Scripts.kitchensPanelNew
{
    public class KitchensSmoothie : MonoBehaviour
    {
        public kitchensPanel.KitchensPanelNew panel;
        //成品对应的杯子.
        public List<KitchensSmoothieItem> smoothieItem = new List<KitchensSmoothieItem>();
        //当前正在使用杯子.
        private List<KitchensSmoothieItem> smoothieItemActive = new List<KitchensSmoothieItem>();
        public string ToolsType;
        //关联冰块
        public KitchensIceCube iceCube;
        private int grade;
        private Class_tools tools;
        void Start()
        {
            grade = panel.GetToolTypeLv(ToolsType.TrimEnd());
            tools = GameDataManager.Instance.getToolsData(ToolsType, grade);
            // A missing config skips OpenCups, leaving every cup visible but none active.
            // AddIceCubtToItem then returns false.
            if (tools != null)
            {
                if (panel.CheckUnlock(tools.ToolsType.ToString()))
                {
                    OpenCups(tools.MakingTrench);
                }
                else
                {
                    // A locked tool hides every cup and leaves the active list empty.
                    OpenCups(0);
                }
            }
        }
        private void OpenCups(int count)
        {
            for (int i = 0; i < smoothieItem.Count; i++)
            {
                if (i < count)
                {
                    smoothieItem[i].InitMsg(tools);
                    smoothieItemActive.Add(smoothieItem[i]);
                }
                else
                {
                    smoothieItem[i].gameObject.SetActive(false);
                }
            }
        }
        //当前杯子制作完成去空闲
        public bool AddIceCubtToItem(string materialtypeLv)
        {
            bool isAir = false;
            for (int i = 0; i < smoothieItemActive.Count; i++)
            {
                // Cups still working are skipped, and only the first idle cup takes the cube.
                if (!smoothieItemActive[i].isWork)
                {
                    if (iceCube != null)
                    {
                        // The cup index chooses the ice cube animation. For example, when the
                        // second cup is the first idle one, AniClickAnims[1] plays.
                        iceCube.PlayAnimByIndex(i);
                    }
                    smoothieItemActive[i].AddIceCube(materialtypeLv);
                    isAir = true;
                    break;
                }
            }
            return isAir;
        }
    }
}
