/*
 * Opens a number of pots taken from tool data and hands seasoning cubes to them. Start reads the
 * grade and tool data, then OpenCups initializes the first MakingTrench items and hides the rest,
 * or hides all of them when the tool is locked. Only the initialized pots go into stoveItemActive,
 * the list that AddSauceCubeToItem searches, so if no tool data is found no pot is ever offered a
 * cube.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using System.Collections.Generic;
using UDCore;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew
{
    public class KitchensStove : MonoBehaviour
    {
        public KitchensPanelNew panel;
        public string ToolsType;
        private int grade;
        private Class_tools tools;
        private void Start()
        {
            grade = panel.GetToolTypeLv(ToolsType.TrimEnd());
            tools = GameDataManager.Instance.getToolsData(ToolsType, grade);
            if (tools != null)
            {
                if (panel.CheckUnlock(tools.ToolsType.ToString()))
                {
                    // With MakingTrench 2 and four stove items, items 0 and 1 are initialized and
                    // items 2 and 3 are hidden.
                    OpenCups(tools.MakingTrench);
                }
                else
                {
                    OpenCups(0);
                }
            }
        }
        //开启几个 炒锅
        private  void  OpenCups(int count){
            for (int i = 0; i < stoveItem.Count; i ++)
            {
                if (i < count)
                {
                    stoveItem[i].InitMsg(tools);
                    // Only pots added here can receive sauce, so hidden pots never get cubes.
                    stoveItemActive.Add(stoveItem[i]);
                }
                else
                {
                    stoveItem[i].gameObject.SetActive(false);
                }

            }
        }
        public List<KitchensStoveItem> stoveItem = new List<KitchensStoveItem>();
        //开启的锅的个数
        List<KitchensStoveItem> stoveItemActive = new List<KitchensStoveItem>();

        /// <summary>
        /// 寻找一个空吧台放置调料方块
        /// </summary>
        /// <param name="materialtypeLv">调料ID</param>
        public bool AddSauceCubeToItem(string materialtypeLv) {
            bool added = false;
            // Only the first pot whose isWork is false is offered the material, and break ends the
            // search even if that pot refuses, so later idle pots are not tried.
            for (int i = 0; i < stoveItemActive.Count; i++) {
                if (!stoveItemActive[i].isWork)
                {
                    added = stoveItemActive[i].AddSauceCube(materialtypeLv);
                    break;
                }
            }
            // This is false when every active pot is working, none was opened, or the idle pot
            // does not take this material.
            return added;
        }
    }
}
