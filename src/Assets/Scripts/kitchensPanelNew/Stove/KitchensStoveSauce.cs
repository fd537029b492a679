/*
 * Drives one ingredient button that feeds a KitchensStove. Start looks up the tool's level and
 * data and hides the button if the tool is locked. Otherwise it shows the tool's icon, picks a
 * click clip by level, and records the output material's MaterialTypeLv and recipe id. On click
 * those two values and Number go to Stove.AddSauceCubeToItem. Acceptance plays the click clip,
 * effect and sound, while rejection plays the full animation and a wrong-food sound. The unlock
 * effect is a one-shot listener registered after the panel's ready-start event, as in the stove
 * item.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.kitchensPanel;
using UDCore.UD.Unity;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Assets.Scripts.kitchensPanelNew.Stove
{
    public class KitchensStoveSauce : MonoBehaviour
    {
        public KitchensPanelNew panel; //靠面板chufa
        public KitchensStove Stove;
        public RawImage imgSauce; //食材 烤箱图片


        public string ToolsType;
        private string mMaterialTypeLv;
        private string mOutputFood;

        public Animation AniFullClick;
        public Animation aniClick; //点击动画

        public string soundClickName;

        public List<string> ClickAniList;
        public int Number;
        private string mClickAniName = string.Empty;

        void Start()
        {
            // Both lookups use the trimmed type.
            long lvl = panel.GetToolTypeLv(ToolsType.TrimEnd());
            // This lookup passes ToolsType untrimmed, unlike GetToolTypeLv. A null result leaves
            // the button active with no icon or material key set.
            Class_tools toolsData = TSingleBehaviour<GameDataManager>.Instance.getToolsData(ToolsType, lvl);
            if (toolsData != null)
            {
                if (panel.CheckUnlock(toolsData.ToolsType.ToString()))//工具解锁
                {
                    string OutputMaterialID = toolsData.OutputMaterialID; //食材
                    mOutputFood = toolsData.OutputFood;//获取食谱ID
                    imgSauce.texture = panel.LoadTextureIcon(toolsData.ResourceName);//烤箱图片
                    imgSauce.SetNativeSize();

                    // Level 1 uses ClickAniList[0], and a level above the list size falls back to
                    // the last name; for example, 2 names and level 4 give ClickAniList[1].
                    int tCount = ClickAniList.Count;
                    if (tCount > 0)
                    {
                        if (tCount >= lvl)
                        {
                            mClickAniName = ClickAniList[(int)lvl - 1];
                        }
                        else
                        {
                            mClickAniName = ClickAniList[tCount - 1];
                        }
                        if (!string.IsNullOrEmpty(mClickAniName))
                        {
                            aniClick.gameObject.SetActive(true);
                            aniClick.Play(mClickAniName);
                            aniClick[mClickAniName].normalizedTime = aniClick[mClickAniName].clip.length;
                        }
                    }
                    // The material's MaterialTypeLv becomes the key offered to the stove on every
                    // click.
                    mMaterialTypeLv = Class_material.Data[OutputMaterialID].MaterialTypeLv;

                    if (toolsData.IsShowAnimation == 1)
                    {
                        EventMgr.Instance.AddEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
                    }
                    return;
                }
                else
                {
                    // Locked tools are hidden.
                    gameObject.SetActive(false);
                }
            }
        }

        private void OnReadyStart(CoreEvent<bool> e)
        {
            if (!panel.CheckToolsPlayed(ToolsType))
            {
                EventMgr.Instance.AddEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
            // Removes itself so the ready-start signal is handled only once.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }

        private void OnDestroy()
        {
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }

        #region 子项事件
        public void ClickMaterial()
        {
            // Feedback depends only on whether the stove accepts the key, recipe id and Number.
            if (Stove.AddSauceCubeToItem(mMaterialTypeLv, mOutputFood, Number))
            {
                if (aniClick != null)
                {
                    aniClick.gameObject.SetActive(true);
                    if (!string.IsNullOrEmpty(mClickAniName))
                        aniClick.Play(mClickAniName);
                    else
                        aniClick.Play();
                }

                EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, gameObject.transform.position));
                if (!string.IsNullOrEmpty(soundClickName))
                {
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(soundClickName);
                }
                else
                {
                    // Without a configured click sound, the default food sound plays.
                    FModBridge.GetFood();
                }
            }
            else
            {
                // Reached whenever AddSauceCubeToItem returns false; the full animation and
                // wrong-food sound replace the click feedback.
                if (AniFullClick != null)
                {
                    AniFullClick.gameObject.SetActive(false);
                    AniFullClick.gameObject.SetActive(true);
                    AniFullClick.Play();
                }
                FModBridge.GiveWrongFood();
            }
        }
        #endregion
        private void PlayUnlockAnim(CoreEvent<int> e)
        {
            // int.Parse accepts surrounding whitespace by default, so an untrimmed ToolsType still
            // matches.
            if (e.Data == int.Parse(ToolsType))
            {
                aniClick.Stop();
                if (!string.IsNullOrEmpty(mClickAniName))
                    aniClick.Play(mClickAniName);
                else
                    aniClick.Play();
                EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
        }
    }
}
