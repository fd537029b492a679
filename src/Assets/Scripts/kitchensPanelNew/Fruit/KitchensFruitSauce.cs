/*
 * A clickable kitchen tool that makes an item after a timed step and hands it to a linked
 * KitchensFruitItem. Start reads the tool's level from the panel and looks up its tool data, which
 * gives the output material and making time. Start also shows or hides the tool by its unlock
 * state. When the data asks for an animation, Start subscribes to the ready-start event, and that
 * handler may subscribe to the unlock-effect event. ClickSauce starts the StartMaking coroutine
 * only while neither this tool nor the fruit item is working; otherwise it plays a refusal
 * animation and sound. The mWork flag, set only through SetWorkStatus, stops runs from overlapping
 * and drives a looping work sound.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Component.Effect;
using DG.Tweening;
using System;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.kitchensPanelNew.Fruit
{
    public class KitchensFruitSauce : MonoBehaviour
    {
        /// <summary>
        /// 厨房面板对象
        /// </summary>
        public Assets.Scripts.kitchensPanel.KitchensPanelNew Panel;
        public RawImage ImgCube;
        /// <summary>
        /// 工具类型
        /// </summary>
        public string ToolsType;
        /// <summary>
        /// 生产出来的物品ID
        /// </summary>
        string mOutMaterialId;
        /// <summary>
        /// 动画组件
        /// </summary>
        public Animation MakingAnimation;
        /// <summary>
        /// 动画名字
        /// </summary>
        string mMakingAniName;
        /// <summary>
        /// 生产所需时间
        /// </summary>
        float mCreateTime;
        /// <summary>
        /// 满级后点击动画
        /// </summary>
        public Animation AniFullClick;
        /// <summary>
        /// 时间UI倒计时
        /// </summary>
        public GameObject CountDownObj;
        public Image CountDownProc;
        /// <summary>
        /// 煎炸声音
        /// </summary>
        public string soundClickName;
        /// <summary>
        /// 工作时的声音名字
        /// </summary>
        public string soundMakeingName;

        /// <summary>
        /// The slot that receives the output. While its IsWork is true, no making starts. When it
        /// is null, clicks do nothing.
        /// </summary>
        public KitchensFruitItem FruitItem;

        /// <summary>
        /// True from the start of StartMaking until the output is handed over.
        /// </summary>
        bool mWork;

        /// <summary>
        /// The tool level, read once in Start. It is used as a 1-based index into AniList and
        /// passed with the output to AddCubeToItem.
        /// </summary>
        int mGrade;
        /// <summary>
        /// 不同等级产出的动画名列表
        /// </summary>
        public List<string> AniList = new List<string>();

        /// <summary>
        /// PlayUnlockAnim uses this and the next two fields for the one-time unlock presentation.
        /// </summary>
        public Animation mClickAnim;
        public string newTabAnimName;
        public string newTabEffect;

        private TemplateEffectCachePlay effectPlay;

        // Use this for initialization
        void Start()
        {
            effectPlay = GetComponent<TemplateEffectCachePlay>();
            mGrade = Panel.GetToolTypeLv(ToolsType.TrimEnd());
            Class_tools toolData = TSingleBehaviour<GameDataManager>.Instance.getToolsData(ToolsType, mGrade);
            // Without tool data, mOutMaterialId stays null and mCreateTime stays 0.
            if (toolData != null)
            {
                mOutMaterialId = toolData.OutputMaterialID;
                mCreateTime = toolData.MakingTime;
                if (ImgCube != null)
                    ImgCube.texture = Panel.LoadTextureIcon(toolData.ResourceName);
            }

            if (!string.IsNullOrEmpty(ToolsType))
            {
                if (Panel.CheckUnlock(ToolsType.ToString()))
                {
                    gameObject.SetActive(true);
                    if (toolData != null && toolData.IsShowAnimation == 1)
                    {
                        EventMgr.Instance.AddEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
                    }
                }
                else
                {
                    // A locked tool hides itself, but it still picks its animation name below.
                    gameObject.SetActive(false);
                }
            }

            // Example: at grade 2 with three names, the tool plays AniList[1].
            if (AniList.Count != 0 && AniList.Count >= mGrade)
            {
                mMakingAniName = AniList[mGrade - 1];
            }
        }

        void OnReadyStart(CoreEvent<bool> e)
        {
            // The unlock effect is awaited only if the panel says this tool's effect has not
            // played yet. This handler then removes itself, so it runs once.
            if (!Panel.CheckToolsPlayed(ToolsType))
            {
                EventMgr.Instance.AddEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }

        private void OnDestroy()
        {
            // Removes both listeners here, because either one may still be registered if its
            // handler never ran to its removal.
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }

        public void ClickSauce()
        {
            if (FruitItem == null)
            {
                return;
            }
            if (!mWork)
            {
                if (!FruitItem.IsWork)
                {
                    StartCoroutine("StartMaking");
                    //点击效果
                    EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, gameObject.transform.position));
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
                    // Turning the object off and on before Play restarts the refusal animation
                    // even if it is still running.
                    if (AniFullClick != null)
                    {
                        AniFullClick.gameObject.SetActive(false);
                        AniFullClick.gameObject.SetActive(true);
                        AniFullClick.Play();
                    }
                    FModBridge.GiveWrongFood();
                }
            }
            else
            {
                if (AniFullClick != null)
                {
                    AniFullClick.gameObject.SetActive(false);
                    AniFullClick.gameObject.SetActive(true);
                    AniFullClick.Play();
                }
                FModBridge.GiveWrongFood();
            }
        
        }

        System.Collections.IEnumerator StartMaking()
        {
            SetWorkStatus(true);
            
            // Waits one frame before the animation and timer start.
            yield return 1;

            if (MakingAnimation != null)
            {
                MakingAnimation.Play(mMakingAniName);

                // The speed is set to clip length divided by duration, so the clip ends as making
                // ends. Example: a 2 s clip over 4 s plays at speed 0.5. A positive panel-wide
                // time overrides the tool's own making time.
                if (PartyMakingTime > 0)
                {
                    MakingAnimation[mMakingAniName].speed = (float)(MakingAnimation[mMakingAniName].clip.length / PartyMakingTime);
                }
                else
                {
                    MakingAnimation[mMakingAniName].speed = (float)(MakingAnimation[mMakingAniName].clip.length / mCreateTime);
                }
            }
            // The countdown bar shows only when there is no panel override. It fills linearly from
            // 0 to 1 over mCreateTime.
            if (PartyMakingTime == 0)
            {
                CountDownProc.fillAmount = 0;
                CountDownObj.SetActive(true);
                CountDownProc.DOFillAmount(1, mCreateTime).SetEase(Ease.Linear);
                yield return new WaitForSeconds(mCreateTime);
                CountDownObj.SetActive(false);
            }
            else
            {

                yield return new WaitForSeconds(PartyMakingTime);
            }
            // The output is added only if the fruit item is still free when the wait ends. Either
            // way, the work status is cleared.
            if (FruitItem.IsWork == false)
            {
                FruitItem.AddCubeToItem(mOutMaterialId, mGrade);
            }
            SetWorkStatus(false);
        }

        /// <summary>
        /// Stores the flag and starts or stops the looping work sound named soundMakeingName.
        /// Nothing plays when that name is empty.
        /// </summary>
        void SetWorkStatus(bool result)
        {
            mWork = result;
            if (!string.IsNullOrEmpty(soundMakeingName))
            {
                if (mWork)
                {
                    TSingleBehaviour<FmodManager>.Instance.PlayAudioLoop(soundMakeingName);
                }
                else
                {
                    TSingleBehaviour<FmodManager>.Instance.StopAudioLoop(soundMakeingName);
                }
            }
        }

        /// <summary>
        /// The panel-wide making time. Values above zero replace the tool's own time in
        /// StartMaking.
        /// </summary>
        float PartyMakingTime
        {
            get { return Panel.KitchensMakingTime; }
        }

        bool ForbidGoBad
        {
            get { return Panel.ForbidGoBad; }
        }

        private void PlayUnlockAnim(CoreEvent<int> e)
        {
            // ToolsType must parse as an integer that matches the unlocked tool id in the event.
            // On a match, the tool plays the tab animation and pooled effect, then unsubscribes so
            // this plays only once.
            if (e.Data == int.Parse(ToolsType))
            {
                mClickAnim.Stop();
                mClickAnim.Play(newTabAnimName);
                effectPlay.effectName = newTabEffect;
                effectPlay.SetGroupName(Assets.Scripts.FrameWork.Managers.Pool.EnumPoolGroupName.PoolGroup_KitchenPanel, 0f);
                effectPlay.showEffect(true);
                EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
        }
    }
}
