/*
 * Runs an ingredient button for the toast station. Start looks up the tool for ToolsType at the
 * panel's current level. If the tool is unlocked, Start shows its icon and caches the output
 * material with its semicolon-split FrontType and Food lists; if it is locked, the button is
 * hidden. A click checks whether the toast's current NowToolsTypeId appears in FrontType. If it
 * does, the click hands the material to KitchensToastNew.SetAddRawId, fires the click-effect event
 * and plays a sound. The cached arrays are set only in Start's unlocked branch, so
 * ClickIngredients relies on that branch having run.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using System;
using System.Collections.Generic;
using System.Linq;
using UDCore;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.kitchensPanelNew.Toast
{
    public class KitchensToastIngredients : MonoBehaviour
    {
        public KitchensPanelNew panel;

        public  KitchensToastNew ToastNew;
        public Image imgIngredients;
        public string ToolsType;

        public string soundClickName;

        private string mOutputMaterialID;

        private Class_material mMaterial;

        private string[] mTempFood;
        public string[] tempFrontType;

        public Animation aniClick;

        void Start()
        {
            // TrimEnd allows trailing spaces in the inspector value for both lookups.
            var toolTypeLv = panel.GetToolTypeLv(ToolsType.TrimEnd());
            var mTools = GameDataManager.Instance.getToolsData(ToolsType, toolTypeLv);
            if (mTools!=null)
            {
                if (panel.CheckUnlock(mTools.ToolsType.ToString()))
                {
                    mOutputMaterialID = mTools.OutputMaterialID;
                    imgIngredients.sprite = panel.LoadSprIcon(mTools.ResourceName);
                    imgIngredients.SetNativeSize();
                    mMaterial = Class_material.Data[mOutputMaterialID];
                    // FrontType and Food are read as parallel lists: entry i of Food is the food
                    // produced when the toast's current type equals entry i of FrontType.
                    tempFrontType = mMaterial.FrontType.Split(';');
                    mTempFood = mMaterial.Food.Split(';');
                }
                else
                {
                    // A locked tool hides the whole button instead of loading its data.
                    gameObject.SetActive(false);
                }
            }
        }

        public void ClickIngredients()
        {
            if (aniClick!=null)
            {
                aniClick.Play();
            }

            // The click only takes effect when this material can follow the toast's current stage;
            // any other click just plays the animation.
            if (tempFrontType.Contains(ToastNew.NowToolsTypeId))
            {
                // With FrontType "A;B" and NowToolsTypeId "B", index is 1, so mTempFood[1] becomes
                // the food id, and MaterialTypeLv becomes the toast's next NowToolsTypeId.
                int index = new List<string>(tempFrontType).IndexOf(ToastNew.NowToolsTypeId);
                ToastNew.SetAddRawId(mOutputMaterialID, mMaterial.MaterialTypeLv, mTempFood[index]);
                EventMgr.Instance.DispatchEvent(
                    new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, this.gameObject.transform.position));
                // A per-button sound name overrides the default food sound.
                if (!string.IsNullOrEmpty(soundClickName))
                {
                    UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.PlayAudio(soundClickName);
                }
                else
                {
                    FModBridge.GetFood();
                }
            }
        }
    }
}
