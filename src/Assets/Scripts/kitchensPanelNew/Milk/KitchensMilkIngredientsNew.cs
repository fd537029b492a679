/*
 * Runs one clickable ingredient button at the milk station. Start looks up the button's tool data
 * at the panel's current level of that tool, hides the button if the tool is locked, loads its
 * icon and picks the click animation for that level. Clicking plays the animation and a sound,
 * then asks MilkNew to place the output material in a slot, and a success callback raises the
 * click effect. Tools with IsShowAnimation set wait for the panel's ready-start event before they
 * listen for the one-time unlock effect.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.UI.Component.Effect;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.kitchensPanelNew.Milk
{
    public class KitchensMilkIngredientsNew : MonoBehaviour
    {
        public KitchensPanelNew Panel;
        public KitchensMilkNew MilkNew;
        public RawImage ImgIngredients;
        public string ToolsType;
        public string soundClickName;
        private string mOutputMaterialID;
        public Animation aniClick;
        public int Index = 99;
        public List<string> ClickAniList;
        public string clickAnimName;
        public string newTabAnimName;
        public string newTabEffect;
        private string mClickAniName = string.Empty;
        private TemplateEffectCachePlay effectPlay;

        private void Start()
        {
            effectPlay = GetComponent<TemplateEffectCachePlay>();

            // The level lookup uses a trimmed ToolsType, but getToolsData below gets the untrimmed
            // string.
            long nLv = Panel.GetToolTypeLv(ToolsType.TrimEnd());
            Class_tools tools = UDCore.UD.Unity.TSingleBehaviour<GameDataManager>.Instance.getToolsData(ToolsType, nLv);
            if (tools == null)
                return;

            if (!Panel.CheckUnlock(Convert.ToString(tools.ToolsType)))
            {
                gameObject.SetActive(false);
                return;
            }

            // Stored for ClickIngredients, so clicks send nothing until Start has passed both
            // checks above.
            mOutputMaterialID = tools.OutputMaterialID;

            if (ImgIngredients != null)
            {
                ImgIngredients.texture = Panel.LoadTextureIcon(tools.ResourceName);
                ImgIngredients.SetNativeSize();
            }

            int nClickAniCount = ClickAniList.Count;
            if (nClickAniCount > 0)
            {
                // The tool level picks one entry from ClickAniList. For example, level 2 with
                // three names uses ClickAniList[1]. Level 3 with only two names falls back to
                // clickAnimName.
                if (nClickAniCount >= nLv)
                {
                    mClickAniName = ClickAniList[(int) nLv - 1];
                }
                else
                {
                    mClickAniName = clickAnimName;
                }

                if (!string.IsNullOrEmpty(mClickAniName))
                {
                    aniClick.gameObject.SetActive(true);
                    aniClick.Play(mClickAniName);
                    // Sets the normalized time to the clip length value so a non-looping clip
                    // shows its final pose at once instead of playing when the panel opens.
                    aniClick[mClickAniName].normalizedTime = aniClick[mClickAniName].clip.length;
                }
            }

            if (tools.IsShowAnimation == 1)
            {
                EventMgr.Instance.AddEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
            }
        }

        /// <summary>
        /// Runs once: it removes itself after deciding whether this tool's unlock effect still
        /// needs to play.
        /// </summary>
        private void OnReadyStart(CoreEvent<bool> e)
        {
            if (!Panel.CheckToolsPlayed(ToolsType))
            {
                EventMgr.Instance.AddEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }

            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }

        /// <summary>
        /// Both listeners are removed here as well, since the button may be destroyed before either
        /// event arrives.
        /// </summary>
        private void OnDestroy()
        {
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }

        public void ClickIngredients()
        {
            if (aniClick != null)
            {
                aniClick.gameObject.SetActive(true);
                if (!string.IsNullOrEmpty(mClickAniName))
                {
                    aniClick.Play(mClickAniName);
                }
                else
                {
                    aniClick.Play();
                }
            }

            if (!string.IsNullOrEmpty(soundClickName))
            {
                UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.PlayAudio(soundClickName);
            }
            else
            {
                // With no soundClickName set, the click uses the shared food sound.
                FModBridge.GetFood();
            }

            // MilkNew reports through AddMaterialSuccess whether an active slot took the material.
            MilkNew.AddMaterial(mOutputMaterialID, AddMaterialSuccess);
        }

        private void AddMaterialSuccess(bool isSuccess)
        {
            if (isSuccess)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect,
                    gameObject.transform.position));
                // On success the food sound plays again, after the click sound above.
                FModBridge.GetFood();
            }
        }

        private void PlayUnlockAnim(CoreEvent<int> e)
        {
            // ToolsType must parse as an integer, because the event carries the unlocked tool's
            // numeric type.
            if (e.Data == int.Parse(ToolsType))
            {
                aniClick.Stop();
                aniClick.Play(newTabAnimName);
                effectPlay.effectName = newTabEffect;
                effectPlay.SetGroupName(EnumPoolGroupName.PoolGroup_KitchenPanel, 0f);
                effectPlay.showEffect(true);
                // Unsubscribing after the first match keeps the unlock animation and effect from
                // replaying.
                EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
        }
    }
}
