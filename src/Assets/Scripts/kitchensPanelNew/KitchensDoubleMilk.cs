/*
 * Sets up the cup slots for a double-milk tool and routes incoming ice creams into them. On Start
 * it looks up the tool's level from the panel and reads that level's tool row. When the tool type
 * is unlocked, the first MakingTrench machines are initialised and marked usable, and the rest are
 * hidden; when it is locked, none are. AddCupToItem then fills usable machines in list order.
 * ToolsConfig returns the row read in Start, which is null before Start runs or if the lookup
 * found nothing.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
namespace Assets.Scripts.kitchensPanelNew
{
    public class KitchensDoubleMilk : MonoBehaviour
    {
        public KitchensPanelNew panel;//panel
                                      //游戏主界面左侧待添加的东西 3个杯子

        public string ToolsType;//type

        /// <summary>
        /// Level reported by the panel for this tool type; it selects which table row getToolsData
        /// returns.
        /// </summary>
        int grade = 0;

        public List<GameObject> lockObjs = new List<GameObject>();


        public List<KitchensDoubleMilkMachine> doubleMilkItem = new List<KitchensDoubleMilkMachine>();
        /// <summary>
        /// Filled only by OpenCups, keeping doubleMilkItem order; AddCupToItem searches only this
        /// list.
        /// </summary>
        List<KitchensDoubleMilkMachine> doubleMilkItemActive = new List<KitchensDoubleMilkMachine>();

        Class_tools tools;
        void Start()
        {
            grade = panel.GetToolTypeLv(ToolsType.TrimEnd());
            tools = GameDataManager.Instance.getToolsData(ToolsType, grade);//读表 获取工具的表数据
            // With no table row, no machine is opened or hidden and the lock objects keep their
            // scene state, so AddCupToItem has nothing to fill.
            if (tools != null)
            {
                if (panel.CheckUnlock(tools.ToolsType.ToString()))
                {
                    OpenCups(tools.MakingTrench);
                }
                else
                {
                    OpenCups(0);
                }
            }
            if (tools != null)
            {
                for (int i = 0; i < lockObjs.Count; i++)
                {
                    if (panel.CheckUnlock(tools.ToolsType.ToString()))
                    {
                        // Example: MakingTrench 2 with three lock objects hides locks 0 and 1 and
                        // shows lock 2, matching the two opened cups.
                        if (i < tools.MakingTrench)
                        {
                            lockObjs[i].SetActive(false);
                        }
                        else
                        {
                            lockObjs[i].SetActive(true);
                        }
                    }
                    else
                    {
                        lockObjs[i].SetActive(false);
                    }
                }
            }
        }
        /// <summary>
        /// 解锁 开启几个杯子
        /// </summary>
        /// <param name="count"></param>
        void OpenCups(int count)
        {
            for (int i = 0; i < doubleMilkItem.Count; i++)
            {
                // Example: count 2 with three machines initialises and activates the first two and
                // hides the third; count 0 hides all of them.
                if (i < count)
                {
                    doubleMilkItem[i].InitMsg(tools);
                    doubleMilkItemActive.Add(doubleMilkItem[i]);
                }
                else
                {
                    doubleMilkItem[i].gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 存入冰淇淋
        /// </summary>
        /// <param name="materialtypeLv">冰淇淋的类型</param>
        public void AddCupToItem(string materialtypeLv)
        {
            //存入
            for (int i = 0; i < doubleMilkItemActive.Count; i++)
            {
                // Only the first machine that accepts a cup receives it; if none accepts, the ice
                // cream is not stored anywhere.
                if (doubleMilkItemActive[i].CanAddMileCup)
                {
                    doubleMilkItemActive[i].AddMileCup(materialtypeLv);
                    break;
                }
            }
        }

        public Class_tools ToolsConfig
        {
            get
            {
                return tools;
            }
        }
    }
}
