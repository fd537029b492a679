/*
 * Sets up and drives one ingredient button. At start it reads the tool data for the panel's
 * current level of ToolsType. If the type is unlocked, it stores the output material ID, sets the
 * icon, and picks the Spine graphic and the click animation clip for that level; otherwise it
 * hides itself. A click always plays the button animation. It then stops if the station already
 * holds this material in a partly filled slot; otherwise it plays the Spine click animation,
 * arranges a return to the waiting loop, and passes the material to lorroVoNew.AddMaterial, whose
 * callback picks the success or wrong-food sound.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.UI.Component.Effect;
using Spine.Unity;
using System;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.kitchensPanelNew.LorroVo
{

    /// <summary>
    /// Ingredient button. A click adds its output material to the linked lorrovo station.
    /// </summary>
    public class KitchensIngredientsNew : MonoBehaviour
    {
        public KitchensPanelNew panel;
        public int index = 99;
        public KitchensLorroVoNew lorroVoNew;
        public RawImage imgIngredients; // 冰淇淋盘原物料图片
        private SkeletonGraphic mGraphicIngredient; // 冰淇淋原物料动画组件
        public List<SkeletonGraphic> graphicList = new List<SkeletonGraphic>();
        public string graphAniWait;
        public string graphAniClick;
        public string ToolsType;
        public string soundClickName;
        private string mOutputMaterialID; // 原物料ID（和成品ID）
        private string mClickAniName = string.Empty; // 点击动画
        public Animation aniClick;
        public List<string> ClickAniList;
        public string newTabAnimName;
        public string newTabEffect;
        private TemplateEffectCachePlay effectPlay;
        void Start()
        {
            effectPlay = GetComponent<TemplateEffectCachePlay>();
            // The level comes from the trimmed ToolsType, but getToolsData gets the string as
            // typed.
            long currentLv = panel.GetToolTypeLv(ToolsType.TrimEnd());
            Class_tools tools_data = TSingleBehaviour<GameDataManager>.Instance.getToolsData(ToolsType, currentLv);

            // With no tool data the button stays active with a null output ID, and no click clip
            // is chosen.
            if (tools_data != null)
            {
                // Unlock is checked against the tool data's own ToolsType, not the inspector
                // string.
                if (panel.CheckUnlock(tools_data.ToolsType.ToString()))
                {
                    this.mOutputMaterialID = tools_data.OutputMaterialID;
                    if (imgIngredients != null)
                    {
                        imgIngredients.texture = panel.LoadTextureIcon(tools_data.ResourceName);
                        imgIngredients.SetNativeSize();
                    }
                    if (graphicList.Count > 0)
                    {
                        // Graphics are indexed by level minus one, so level 1 uses element 0 and
                        // level 3 uses element 2. A non-empty list needs at least currentLv
                        // entries, and the level must be at least 1.
                        graphicList[(int)currentLv-1].gameObject.SetActive(true);
                        mGraphicIngredient = graphicList[(int)currentLv - 1];
                        // Only an exact empty string skips the looping wait animation.
                        if (graphAniWait != "")
                        {
                            mGraphicIngredient.AnimationState.ClearTracks();
                            mGraphicIngredient.AnimationState.SetAnimation(0, graphAniWait, true);
                        }
                    }
                    var length = ClickAniList.Count;
                    if (length > 0)
                    {
                        // Example: with two clips, level 2 uses clip index 1, while at level 3 the
                        // check 2 >= 3 fails and clip 0 is used.
                        if (length >= currentLv)
                        {
                            this.mClickAniName = ClickAniList[(int)currentLv - 1];
                        }
                        else
                        {
                            this.mClickAniName = ClickAniList[0];
                        }
                        if (!string.IsNullOrEmpty(this.mClickAniName))
                        {
                            this.aniClick.gameObject.SetActive(true);
                            this.aniClick.Play(this.mClickAniName);
                            this.aniClick[mClickAniName].normalizedTime = this.aniClick[mClickAniName].clip.length;
                        }
                    }

                    // Sits inside the unlock branch, so locked buttons never listen for the
                    // game-start pop-up.
                    if (tools_data.IsShowAnimation == 1)
                    {
                        EventMgr.Instance.AddEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart); // 监听游戏开始时的弹出动画
                    }


                }
                else
                {
                    this.gameObject.SetActive(false);
                }


            }
        }

        /// <summary>
        /// Handles one event and then removes itself; it waits for the unlock effect only if the
        /// panel says this tool's animation has not played.
        /// </summary>
        private void OnReadyStart(CoreEvent<bool> e)
        {
            if (panel.CheckToolsPlayed(ToolsType) == false)
            {
                EventMgr.Instance.AddEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);

            }
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }

        private void OnDestroy()
        {
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }

        /// <summary>
        /// The button animation plays on every click, even when the click is rejected below.
        /// Without a clip chosen for the level, the Animation's default clip plays.
        /// </summary>
        public void ClickIngredients()
        {
            if (this.aniClick != null)
            {
                this.aniClick.gameObject.SetActive(true);
                if (!string.IsNullOrEmpty(this.mClickAniName))
                {
                    this.aniClick.Play(this.mClickAniName);
                }
                else
                {
                    this.aniClick.Play();
                }

            }
            // When the station already holds this material in a slot that is not yet complete, the
            // click ends here: no Spine animation, no AddMaterial call and no sound.
            if (lorroVoNew.HaveMakeFood(this.mOutputMaterialID) )
            {
                return;
            }
            if (this.mGraphicIngredient != null && graphAniClick !="")
            {
                this.mGraphicIngredient.AnimationState.ClearTracks();
                this.mGraphicIngredient.AnimationState.SetAnimation(0, graphAniClick, false);
                if (graphAniWait != "")
                {
                    // Subscribed once per click; the handler unsubscribes itself when an animation
                    // completes.
                    mGraphicIngredient.AnimationState.Complete += AnimationStateComplete;
                }
            }
            lorroVoNew.AddMaterial(this.mOutputMaterialID, AddMaterialSuccess);
        }
        /// <summary>
        /// Fires when any entry on this skeleton's animation state completes, and puts the looping
        /// wait animation back on track 0.
        /// </summary>
        private void AnimationStateComplete(Spine.TrackEntry trackEntry)
        {
            mGraphicIngredient.AnimationState.Complete -= AnimationStateComplete;
            mGraphicIngredient.AnimationState.ClearTracks();
            mGraphicIngredient.AnimationState.SetAnimation(0, graphAniWait, true);   
        }
        /// <summary>
        /// On success, it fires the click effect at the button's position and plays the configured
        /// sound, or the default food sound when none is set. On failure, it plays the wrong-food
        /// sound.
        /// </summary>
        private void AddMaterialSuccess(bool isSuccess)
        {
            if (isSuccess)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, this.gameObject.transform.position));
                if (!string.IsNullOrEmpty(soundClickName))
                {
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(soundClickName);
                }
                else
                {
                    FModBridge.GetFood();
                }
            }
            else
            {
                // 错误
                FModBridge.GiveWrongFood();
            }
        }

        /// <summary>
        /// ToolsType must parse as an integer. Only the button whose type matches the event plays
        /// the unlock animation and effect, then it unsubscribes so this happens once.
        /// </summary>
        private void PlayUnlockAnim(CoreEvent<int> e)
        {
            if (e.Data == int.Parse(ToolsType))
            {
                aniClick.Stop();
                aniClick.Play(newTabAnimName);
                effectPlay.effectName = newTabEffect;
                effectPlay.SetGroupName(EnumPoolGroupName.PoolGroup_KitchenPanel);
                effectPlay.showEffect();
                EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
        }
    }
}
