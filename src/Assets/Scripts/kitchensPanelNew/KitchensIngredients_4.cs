/*
 * Drives one ingredient button. On Start it reads the tool row at the panel's level for this tool
 * type. If that tool is unlocked, it keeps the output material, shows its icon and splits the
 * material's FrontType and Food fields into index-matched arrays; if it is locked, the button
 * hides itself. On click it plays the feedback, finds the lorrovo's current tool type in FrontType
 * and passes the Food entry at the same index to SetAddRawId.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using System.Collections.Generic;
using System.Linq;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.kitchensPanelNew
{
    /// <summary>
    /// Ingredient button. When its tool is unlocked it shows the tool's icon, and a click adds its
    /// material to the lorrovo, but only if the lorrovo's current tool type accepts it.
    /// </summary>
    public class KitchensIngredients_4 : MonoBehaviour
    {
        public KitchensPanelNew panel;//panel

        public KitchensLorroVo_4 LorroVo_4;//LorroVo

        /// <summary>
        /// 材料的icon
        /// </summary>
        public Image imgIngredients;

        //图片面板类型
        public string ToolsType;//type
        /// <summary>
        /// 点击材料按钮播放的音效
        /// </summary>
        public string soundClickName;
        /// <summary>
        /// 成功添加一份材料后播放的音效
        /// </summary>
        public string soundCompleteName;
        string OutputMaterialID;
        public Animation aniClick;
        Class_material _material;
        /// <summary>
        /// Index-matched with tempFood; both arrays are set only when the tool is unlocked in
        /// Start.
        /// </summary>
        public string[] tempFrontType;
        string[] tempFood;
        void Start()
        {
            var cfgTrench = panel.GetToolTypeLv(ToolsType.TrimEnd());
            var cfg = GameDataManager.Instance.getToolsData(ToolsType, cfgTrench);//读表获取工具信息
            // If no row is found, the button stays visible while the material arrays stay null.
            if (cfg != null)
            {
                if (panel.CheckUnlock(cfg.ToolsType.ToString()))
                {
                    OutputMaterialID = cfg.OutputMaterialID;
                    imgIngredients.sprite = this.panel.LoadSprIcon(cfg.ResourceName);
                    imgIngredients.SetNativeSize();
                    _material = Class_material.Data[OutputMaterialID];//读表获取材料信息
                    // Example: FrontType "A;B" and Food "F1;F2" mean that when the lorrovo's tool
                    // type is B, food F2 is sent.
                    tempFrontType = _material.FrontType.Split(';');
                    tempFood = _material.Food.Split(';');
                }
                else
                {
                    gameObject.SetActive(false);
                }
            }
        }
        /// <summary>
        /// 冰淇淋 点击材料
        /// </summary>
        public void ClickIngredients()
        {
            if (aniClick != null)
            {
                aniClick.Play();
            }
            // An empty name means no sound is played.
            if (soundClickName != "")
            {
                TSingleBehaviour<FmodManager>.Instance.PlayAudio(soundClickName);
            }
            // When the current tool type is not listed, nothing is added and the completion sound
            // does not play.
            if (tempFrontType.Contains(LorroVo_4.NowToolsTypeId))
            {
                List<string> tempFrontList = new List<string>(tempFrontType);
                // IndexOf gives the first match, so a repeated type ID always uses the food of its
                // first occurrence.
                int i = tempFrontList.IndexOf(LorroVo_4.NowToolsTypeId);
                LorroVo_4.SetAddRawId(OutputMaterialID, _material.MaterialTypeLv, tempFood[i]);
                AddMaterialSuccess();
            }
        }

        void AddMaterialSuccess()
        {
            if (soundCompleteName != "")
            {
                TSingleBehaviour<FmodManager>.Instance.PlayAudio(soundCompleteName);
            }
        }

    }
}
