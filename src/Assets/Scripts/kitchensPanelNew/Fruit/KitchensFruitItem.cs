/*
 * Runs a fruit tool slot in the kitchen panel. It loads the output material and icon for the
 * panel's current level of its tool type, hides itself when that type is locked, and holds one
 * prepared item that a click hands to the linked milk station. Start reads the tool data;
 * AddCubeToItem fills the slot and sets its flags; ClickMaterial sends the output material ID to
 * MilkNew.AddMaterial; AddMaterialSuccess empties the slot only when that call succeeds. For tools
 * flagged to animate, a ready-start listener may add an unlock listener, which plays the unlock
 * animation and effect once for this tool type.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.kitchensPanelNew.Milk;
using Assets.Scripts.UI.Component.Effect;
using System;
using System.Collections;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.kitchensPanelNew.Fruit
{
    public class KitchensFruitItem : MonoBehaviour
    {
        public KitchensPanelNew Panel;
        public RawImage ImgCube;
        public string ToolsType;

        private string mOutputMaterialID;

        /// <summary>
        /// True from the moment AddCubeToItem fills the slot until a successful hand-off in
        /// AddMaterialSuccess clears it.
        /// </summary>
        public bool IsWork
        {
            get
            {
                return mIsWork;
            }
        }

        public Animation AniClick;
        public string soundClickName;
        public KitchensMilkNew MilkNew;
        /// <summary>
        /// mIsWork stops AddCubeToItem from refilling an occupied slot, and mIsOk lets
        /// ClickMaterial act; the shown code always sets and clears the two together.
        /// </summary>
        private bool mIsWork;
        private bool mIsOk;
        private string mResName;
        public string newTabAnimName;
        public string newTabEffect;
        private TemplateEffectCachePlay effectPlay;
        IEnumerator Start()
        {
            effectPlay = GetComponent<TemplateEffectCachePlay>();
            // Tool data is read only after this 0.1 second wait, so mOutputMaterialID is still
            // null if the slot is clicked before then.
            yield return new WaitForSeconds(0.1f);
            // The level lookup trims trailing whitespace from ToolsType, but getToolsData below
            // receives the untrimmed string.
            long currentLv = Panel.GetToolTypeLv(ToolsType.TrimEnd());
            Class_tools tools_data = TSingleBehaviour<GameDataManager>.Instance.getToolsData(ToolsType, currentLv);
            if (tools_data != null)
            {
                this.mOutputMaterialID = tools_data.OutputMaterialID;
                this.mResName = tools_data.ResourceName;
                if (this.ImgCube != null)
                {
                    this.ImgCube.texture = Panel.LoadTextureIcon(this.mResName);
                }
            }

            // This runs even when tools_data is null; an empty ToolsType leaves the object's
            // active state as it was.
            if (!string.IsNullOrEmpty(ToolsType))
            {
                if (Panel.CheckUnlock(ToolsType.ToString()))
                {
                    gameObject.SetActive(true);
                    if (tools_data != null && tools_data.IsShowAnimation == 1)
                    {
                        // Only unlocked tools whose data has IsShowAnimation equal to 1 wait for
                        // the game-start pop-up.
                        EventMgr.Instance.AddEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart); // 监听游戏开始时的弹出动画
                    }
                }
                else
                {
                    gameObject.SetActive(false);
                }

            }
        }

        /// <summary>
        /// Handles one event only: it removes itself, and it subscribes to the unlock effect only
        /// if the panel reports that this tool's animation has not yet played.
        /// </summary>
        private void OnReadyStart(CoreEvent<bool> e)
        {
            if (Panel.CheckToolsPlayed(ToolsType) == false)
            {
                EventMgr.Instance.AddEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);

            }
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }

        /// <summary>
        /// Drops both subscriptions, since either listener may still be registered if the object is
        /// destroyed before its event arrives.
        /// </summary>
        private void OnDestroy()
        {
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }

        /// <summary>
        /// Fills the slot only when it is empty, so repeated calls while it is filled are ignored.
        /// The flags are set even when the material lookup gives null, leaving the slot clickable
        /// with whatever output ID it already had.
        /// </summary>
        public void AddCubeToItem(string _makeId, int grade)
        {
            if (!this.mIsWork)
            {
                Class_material material = Class_material.Data[_makeId];
                if (material != null)
                {
                    this.UpdateMat(grade);
                    this.ImgCube.texture = Panel.LoadTextureIcon(material.ResourceName);
                }
                this.mIsWork = true;
                this.mIsOk = true;
            }
        }

        /// <summary>
        /// Replaces the output ID with the one for the given grade, used as the tool level; if no
        /// tool data exists for that level, the previous ID stays.
        /// </summary>
        private void UpdateMat(int grade)
        {
            var lv = grade;
            Class_tools tools_data = TSingleBehaviour<GameDataManager>.Instance.getToolsData(ToolsType, lv);
            if (tools_data != null)
            {
                this.mOutputMaterialID = tools_data.OutputMaterialID;
            }
        }

        /// <summary>
        /// Does nothing without a linked milk station or before the slot is filled; the station
        /// reports the outcome through AddMaterialSuccess.
        /// </summary>
        public void ClickMaterial()
        {
            if (this.MilkNew == null)
            {
                return;
            }

            if (this.mIsOk)
            {
                MilkNew.AddMaterial(this.mOutputMaterialID, AddMaterialSuccess);
            }
        }

        /// <summary>
        /// If the call fails, the slot stays filled and clickable. If it succeeds, the flags are
        /// reset, the icon goes back to the tool's own resource, a click effect fires at the slot's
        /// world position, and the pick-up sound plays.
        /// </summary>
        private void AddMaterialSuccess(bool isSuccess)
        {
            if (isSuccess)
            {
                this.mIsWork = false;
                this.mIsOk = false;
                ImgCube.texture = Panel.LoadTextureIcon(mResName);
                EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, this.gameObject.transform.position));
                FModBridge.GetFood();
            }
        }

        private float PartyMakingTime
        {
            get
            {
                return this.Panel.KitchensMakingTime;
            }
        }

        private bool ForbidGoBad
        {
            get
            {
                return this.Panel.ForbidGoBad;
            }
        }

        /// <summary>
        /// The event carries a numeric tool type, so ToolsType must parse as an integer here. Only
        /// the matching slot reacts, and it unsubscribes so the animation plays once.
        /// </summary>
        private void PlayUnlockAnim(CoreEvent<int> e)
        {
            if (e.Data == int.Parse(ToolsType))
            {
                AniClick.Stop();
                AniClick.Play(newTabAnimName);
                effectPlay.effectName = newTabEffect;
                effectPlay.SetGroupName(EnumPoolGroupName.PoolGroup_KitchenPanel);
                effectPlay.showEffect();
                EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
        }
    }
}
