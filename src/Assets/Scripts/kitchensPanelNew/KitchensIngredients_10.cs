/*
 * Works out the ingredient's tool level and wires its click to lorroVoNew. Start looks up the tool
 * config. If the tool is unlocked, it stores OutputMaterialID, sets the icon, and activates the
 * Spine graphic for the level with a looping idle animation; a locked tool hides the object. A
 * click plays the sound and animations and, when an idle animation is named, attaches a one-shot
 * Complete handler that returns the graphic to the idle loop. It then asks lorroVoNew to take the
 * material. AddMaterialSuccess plays the click effect and food sound only when a cup accepted it.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Spine.Unity;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Scripts.kitchensPanelNew
{
    /// <summary>
    /// Ingredient button that adds its level's material to a cup in lorroVoNew, with sound and
    /// animation.
    /// </summary>
    public class KitchensIngredients_10 : MonoBehaviour
    {
        public kitchensPanel.KitchensPanelNew panel;
        public KitchensDrinkNew_10 lorroVoNew;
        public Image imgIngredients;
        public Animation ani;
        SkeletonGraphic graphicIngredients;
        public List<SkeletonGraphic> graphicList = new List<SkeletonGraphic>();
        public string graphAniWait;//骨骼动画待机状态名字
        public string graphAniClick;//骨骼动画点击状态名字
        public string ToolsType;
        public string soundClickName;
        private string OutputMaterialID;
        void Start()
        {
            //表中tool标识
            long grade = panel.GetToolTypeLv(ToolsType.TrimEnd());
            var config = GameDataManager.Instance.getToolsData(ToolsType, grade);
            if (config != null)
            {
                //受等级影响,制补的结果
                if (panel.CheckUnlock(config.ToolsType.ToString()))
                {
                    OutputMaterialID = config.OutputMaterialID;
                    imgIngredients.sprite = panel.LoadSprIcon(config.ResourceName);
                    imgIngredients.SetNativeSize();
                    if (graphicList.Count > 0)
                    {
                        // Level 1 selects the first graphic, so graphicList needs one entry per
                        // level.
                        graphicList[(int)grade - 1].gameObject.SetActive(true);
                        graphicIngredients = graphicList[(int)grade - 1];
                        if (graphAniWait != "")
                        {
                            graphicIngredients.AnimationState.ClearTracks();
                            graphicIngredients.AnimationState.SetAnimation(0, graphAniWait, true);
                        }
                    }
                }
                else
                {
                    gameObject.SetActive(false);
                }
            }
        }
        public void ClickIngredients()
        {
            if (!string.IsNullOrEmpty(soundClickName))
            {
                FmodManager.Instance.PlayAudio(soundClickName);
            }
            else
            {
                FModBridge.GetFood();
            }
            if (ani != null)
            {
                ani.Stop();
                ani.Play();
            }
            // graphicIngredients stays null when graphicList is empty, and then the Spine click
            // animation is skipped.
            if (graphicIngredients != null && graphAniClick != "")
            {
                graphicIngredients.AnimationState.ClearTracks();
                graphicIngredients.AnimationState.SetAnimation(0, graphAniClick, false);
                if (graphAniWait != "")
                {
                    // Each click adds the handler once, and each run of AnimationState_Complete
                    // removes one subscription. The idle loop therefore resumes after the
                    // non-looping click animation completes.
                    graphicIngredients.AnimationState.Complete += AnimationState_Complete;
                }
            }
            // The material is sent whether or not the animations played; the callback reports if a
            // cup took it.
            lorroVoNew.AddMaterial(OutputMaterialID, AddMaterialSuccess);
        }

        private void AnimationState_Complete(Spine.TrackEntry trackEntry)
        {
            // Unsubscribing first matters because Spine raises Complete at the end of every loop.
            // Otherwise the looping idle animation would keep resetting itself.
            graphicIngredients.AnimationState.Complete -= AnimationState_Complete;
            graphicIngredients.AnimationState.ClearTracks();
            graphicIngredients.AnimationState.SetAnimation(0, graphAniWait, true);
        }

        private void AddMaterialSuccess(bool isSuccess)
        {
            if (isSuccess)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, gameObject.transform.position));
                // This plays in addition to the sound at the start of ClickIngredients. With an
                // empty soundClickName, GetFood runs twice on success.
                FModBridge.GetFood();
            }
        }
    }
}
