/*
 * A clickable ingredient source for the kitchen panel. After a short delay it reads the material's
 * type level, shows or hides itself from the tool unlock state, and loads its icon. A click asks
 * the linked cup manager for a free cup and adds the material. On success it plays a click
 * animation timed to the panel's making time, disables the button, sends a click-effect event and
 * plays a sound. On failure it plays the "full" animation and a wrong-food sound. The unlock
 * animation uses two event listeners in sequence, and OnDestroy removes both.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.UI.Component.Effect;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;

namespace Assets.Scripts.kitchensPanelNew.LorroVo
{
    public class KitchensLorroVoMachine : MonoBehaviour
    {
        public KitchensPanelNew Panel;
        public KitchensLorroVoMaterial LorroVoMaterial;
        public RawImage ImgCube; //材料icon

        public string MaterialId; //原料类型id

        public string ToolsType;

        private string mMaterialTypeLv;

        public Animation AniClick; //播放动画的物体
        public string AniName; //动画的名称

        public Animation AniFullClick;

        public string soundClickName;
        public Button BtnClick;

        public int Number;
        public Animation mClickAnim;

        // 解锁动画
        public string newTabAnimName;
        public string newTabEffect;
        private TemplateEffectCachePlay effectPlay;

        /// <summary>
        /// Start runs as a coroutine and waits 0.1 seconds before reading config, spreading the
        /// work over frames; mMaterialTypeLv stays unset until that wait ends.
        /// </summary>
        private IEnumerator Start()
        {
            effectPlay = GetComponent<TemplateEffectCachePlay>();
            // 分帧处理
            yield return new WaitForSeconds(0.1f);
            // This level string is the key passed to AddCubeToItem on every click.
            mMaterialTypeLv = Class_material.Data[MaterialId].MaterialTypeLv;
            //工具是否解锁
            if (Panel.CheckUnlock(LorroVoMaterial.ToolsType))
            {
                gameObject.SetActive(true);
            }
            else
            {
                gameObject.SetActive(false);
            }


            var gradeStr = Panel.GetToolTypeLv(ToolsType.TrimEnd());
            // When ToolsType is set, its own unlock state decides visibility, overriding the
            // result from the material manager's tool type just above.
            if (!string.IsNullOrEmpty(ToolsType))
            {
                if (Panel.CheckUnlock(ToolsType))
                {
                    gameObject.SetActive(true);
                    // Only tools configured with IsShowAnimation equal to 1 listen for
                    // ready-start, so only they can play the unlock animation.
                    if (Class_tools.Data[ToolsType].IsShowAnimation == 1)
                    {
                        EventMgr.Instance.AddEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart,OnReadyStart);
                    }
                }
                else
                {
                    gameObject.SetActive(false);
                }
            }

            if (ImgCube != null)
            {
                ImgCube.texture = Panel.LoadTextureIcon(Class_material.Data[MaterialId].ResourceName);
            }
        }
        
        /// <summary>
        /// The second step of the unlock chain. It registers for the unlock-effect event only if
        /// the panel reports that this tool's animation has not played, then removes itself so it
        /// acts once.
        /// </summary>
        private void OnReadyStart(CoreEvent<bool> e)
        {
            if (!Panel.CheckToolsPlayed(ToolsType))
            {
                EventMgr.Instance.AddEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect,PlayUnlockAnim);
            }
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart,OnReadyStart);
        }


        /// <summary>
        /// Removes both listeners so the events no longer reach this destroyed object.
        /// </summary>
        private void OnDestroy()
        {
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect,PlayUnlockAnim);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart,OnReadyStart);
        }

        public void ClickMaterial()
        {
            if (LorroVoMaterial == null)
                return;
            // The && runs AddCubeToItem only after CanMakeMachine finds an active cup that is
            // neither working nor bad.
            if (LorroVoMaterial.CanMakeMachine() && LorroVoMaterial.AddCubeToItem(mMaterialTypeLv, Number))
            {
                if (AniClick != null)
                {
                    // Stopping and re-activating lets repeated clicks restart the clip, and the
                    // full-click object is hidden so the two animations don't overlap.
                    AniClick.Stop();
                    if (AniFullClick != null)
                        AniFullClick.gameObject.SetActive(false);
                    AniClick.gameObject.SetActive(true);
                    if (AniName != "" && AniClick.GetClip(AniName) != null)
                    {
                        AniClick.Play(AniName);
                        // The speed is set so the clip lasts exactly the making time. For example,
                        // a 2 s clip with a making time of 4 s gives speed 0.5. At 0 or below, the
                        // clip keeps its own speed.
                        if (PartyMakingTime > 0)
                        {
                            AniClick[AniName].speed =
                                (float) (AniClick[AniName].clip.length / PartyMakingTime);
                        }
                    }
                }

                // The button stays disabled until SetBtnState(true) is called.
                SetBtnState(false);

                EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect,
                    gameObject.transform.position));

                if (!string.IsNullOrEmpty(soundClickName))
                {
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(soundClickName);
                }
                else
                {
                    FModBridge.GetFood();
                }

                return;
            }

            // Failure path, reached when no cup is free or no cup accepted the material. Turning
            // the object off and on resets it before Play.
            if (AniFullClick != null)
            {
                AniFullClick.gameObject.SetActive(false);
                AniFullClick.gameObject.SetActive(true);
                AniFullClick.Play();
            }

            FModBridge.GiveWrongFood();
        }

        private float PartyMakingTime => Panel.KitchensMakingTime;

        public void SetBtnState(bool state)
        {
            if (BtnClick != null)
            {
                BtnClick.enabled = state;
            }
        }

        private bool ForbidGoBad => Panel.ForbidGoBad;

        private void PlayUnlockAnim(CoreEvent<int> e)
        {
            // The event data is compared with ToolsType parsed as an integer, so only the matching
            // tool reacts. It then drops its listener, so the animation plays once.
            if (e.Data == int.Parse(ToolsType))
            {
                //播放动画
                mClickAnim.Stop();
                mClickAnim.Play(newTabAnimName);
                effectPlay.effectName = newTabEffect;
                effectPlay.SetGroupName(EnumPoolGroupName.PoolGroup_KitchenPanel, 0);
                effectPlay.showEffect(true);
                EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect,PlayUnlockAnim);
            }
        }
    }
}
