/*
 * Manages the cups for one tool. On Start it reads the tool's level from the panel and fetches the
 * tool config for that type and level. If the tool is unlocked, the first MakingTrench cups are
 * initialized and tracked as active and the rest are hidden. A locked tool hides every cup, and a
 * missing config leaves no active cups. Machines call CanMakeMachine and then AddCubeToItem, and
 * both skip cups that are working or bad.
 */
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.LorroVo
{
    /// <summary>
    /// 原料色杯管理类
    /// </summary>
    public class KitchensLorroVoMaterial : MonoBehaviour
    {
        public KitchensPanelNew PanelNew;
        public string ToolsType;
        private Class_tools mToolsConfig;
        public List<KitchensLorroVoMaterialItem> MaterialItem = new List<KitchensLorroVoMaterialItem>();
        private List<KitchensLorroVoMaterialItem> mMaterialItemActive = new List<KitchensLorroVoMaterialItem>();

        private void Start()
        {
            var lv = PanelNew.GetToolTypeLv(ToolsType.TrimEnd());
            mToolsConfig = TSingleBehaviour<GameDataManager>.Instance.getToolsData(ToolsType, lv);
            if (mToolsConfig != null)
            {
                if (PanelNew.CheckUnlock(mToolsConfig.ToolsType.ToString()))
                {
                    OpenCups(mToolsConfig.MakingTrench, lv);
                }
                else
                {
                    OpenCups(0, 0);
                }
            }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="count"></param>
        private void OpenCups(int count, int grade)
        {
            // For example, with 5 items and a count of 3, the first three are initialized and
            // tracked and the last two are hidden. A count of 0 hides all. A count above the list
            // size initializes every item.
            for (int i = 0; i < MaterialItem.Count; i++)
            {
                if (i < count)
                {
                    MaterialItem[i].InitMsg(mToolsConfig, grade);
                    mMaterialItemActive.Add(MaterialItem[i]);
                }
                else
                {
                    MaterialItem[i].gameObject.SetActive(false);
                }
            }
        }


        /// <summary>
        /// 将配料放到杯子里
        /// </summary>
        /// <param name="materialtypeLv"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public bool AddCubeToItem(string materialtypeLv, int num)
        {
            bool value = false;
            // Tries active cups in list order and stops at the first free cup whose AddIceCube
            // accepts. A cup that refuses is skipped, so a later one can still take the material.
            // Returns false on an empty list or when none accept.
            for (int i = 0; i < mMaterialItemActive.Count; i++)
            {
                if (mMaterialItemActive[i].isWork == false && mMaterialItemActive[i].isBad == false)
                {
                    if (mMaterialItemActive[i].AddIceCube(materialtypeLv, num))
                    {
                        value = true;
                        break;
                    }
                }
            }

            return value;
        }


        /// <summary>
        /// 是否能做冰淇淋
        /// </summary>
        /// <returns></returns>
        public bool CanMakeMachine()
        {
            // Returns true as soon as one active cup is neither working nor bad. It does not check
            // whether that cup would accept a given material.
            bool value = false;
            for (int i = 0; i < mMaterialItemActive.Count; i++)
            {
                if (mMaterialItemActive[i].isWork == false && mMaterialItemActive[i].isBad == false)
                {
                    value = true;
                    break;
                }
            }

            return value;
        }
    }
}
