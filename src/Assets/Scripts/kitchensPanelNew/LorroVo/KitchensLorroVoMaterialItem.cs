/*
 * Runs one kitchen machine slot: it accepts an input material, makes the matching output over a
 * timed phase, then holds it ready or lets it go bad over a melt countdown. The player clicks the
 * slot to hand a ready product to IceCreateNew or, with two quick clicks, to discard a bad one.
 * InitMsg must run first: it loads the tool row, picks the grade's animation set and, for unlocked
 * tools, subscribes to the unlock event. AddIceCube starts the StartMaking coroutine, which can
 * chain GoBadLorroVo. The flags mWork, mIsOK and mIsBad carry the state that ClickMaterialItem,
 * AddMaterialSuccess and ClearState read and reset, and two of the setters also drive the looping
 * making sound.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;

using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.UI.Component.Effect;
using Assets.Scripts.Event;
namespace Assets.Scripts.kitchensPanelNew.LorroVo
{
    public class KitchensLorroVoMaterialItem : MonoBehaviour
    {

        public kitchensPanel.KitchensPanelNew PanelNew;
        public KitchensLorroVoNew IceCreateNew;
        /// <summary>
        /// Index-aligned with mPlaceMaterialID: the position of the accepted input picks the output
        /// at the same position.
        /// </summary>
        string[] mOutputMaterialIDArr;
        string mOutputMaterialID;
        /// <summary>
        /// Starts empty, so AddIceCube rejects every material until InitMsg has filled it.
        /// </summary>
        List<string> mPlaceMaterialID = new List<string>();
        /// <summary>
        /// True from the start of making until the melt countdown ends or the slot is cleared;
        /// AddIceCube refuses input while it is set.
        /// </summary>
        bool mWork = false;
        /// <summary>
        /// True while a finished product waits to be collected; ClickMaterialItem collects only in
        /// this state.
        /// </summary>
        bool mIsOK = false;

        /// <summary>
        /// Set when the melt countdown runs out; only this state lets clicks discard the item.
        /// </summary>
        bool mIsBad = false;

        public GameObject objCountDown_1;
        public Image imgProc_1;

        public GameObject objCountDown_2;
        public Image imgProc_2;

        public RawImage MachineImg;
        public RawImage ProductImg;

        public int index;

        /// <summary>
        /// Per-tool making time in seconds, used only when PartyMakingTime is not positive.
        /// </summary>
        float mCreateTime = 0;

        Animation mAnimation;

        string mAniCreateName;
        string mAniMeltName;
        string mAniClickName;


        public List<Animation> AniList = new List<Animation>();

        public List<string> AniCreateNameList = new List<string>();

        public List<string> AniMeltNameList = new List<string>();
        public List<string> AniClickNameList = new List<string>();
        public Animation ClickAnimation;
        int mMakeCount = 0;

        int mMaxLevel = 0;


        public int IndexPos = 0;

        public Transform ThrowRoot;

        RawImage throwImg;
        Vector3 mThrowRootV3;

        /// <summary>
        /// Sauce count from the last AddIceCube call, used by RefreshAnimation to step into a
        /// further block of animations.
        /// </summary>
        int mSauceNum = 0;

        Class_tools toolsData;

        /// <summary>
        /// Stays -1 until the first material is accepted, so clicks before then are ignored;
        /// ClearState does not set it back.
        /// </summary>
        private int mIndexId = -1;


        public string soundMakeingName;

        void Start()
        {
            if (ThrowRoot != null)
            {
                // The start position is saved so that ClearState can put ThrowRoot back after it
                // has flown to the trash can.
                mThrowRootV3 = ThrowRoot.localPosition;
                throwImg = ThrowRoot.Find("Image").GetComponent<RawImage>();
                ThrowRoot.gameObject.SetActive(false);
            }
            effectPlay = this.GetComponent<TemplateEffectCachePlay>();
        }

        /// <summary>
        /// 初始化信息，每个材料对应工具
        /// </summary>
        public void InitMsg(Class_tools tool, int grade)
        {
            toolsData = tool;
            mMakeCount = grade;

            // For example, PlaceMaterialID "a;b" gives ["a","b"], and input "b" later maps to the
            // second output ID.
            mPlaceMaterialID = new List<string>(tool.PlaceMaterialID.Split(';'));
            mOutputMaterialIDArr = tool.OutputMaterialID.Split(';');

            mCreateTime = tool.MakingTime;

            int isPosition = tool.IsPosition;

            if (MachineImg != null)
            {
                string strSpPath = tool.ResourceName;
                if (!string.IsNullOrEmpty(strSpPath))
                {
                    // With IsPosition set, slots other than position 1 load a suffixed texture;
                    // for example, resource "oven" at IndexPos 2 loads "oven_2".
                    if (isPosition == 1 && this.IndexPos != 1)
                    {
                        strSpPath = strSpPath + "_" + IndexPos;
                    }

                    MachineImg.texture = PanelNew.LoadTextureIcon(strSpPath);
                }
                else
                {
                    MachineImg.enabled = true;
                }
            }
            mMaxLevel = tool.MaxLevel;
            // The grade chosen here selects which animation and clip names this slot uses.
            InitAnimation(grade);
            if (PanelNew.CheckUnlock(toolsData.ToolsType) && toolsData.IsShowAnimation == 1)          //未解锁的或者已运行过动画的不检查
            {
                EventMgr.Instance.AddEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
            }
        }

        /// <summary>
        /// Fires once: it unsubscribes itself, and it listens for the unlock effect only if the
        /// panel reports this tool's unlock has not been played.
        /// </summary>
        private void OnReadyStart(CoreEvent<bool> e)
        {
            if (!PanelNew.CheckToolsPlayed(toolsData.ToolsType))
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

        #region Anim

        /// <summary>
        /// Treats count as a 1-based grade and picks entry count-1 from each of the four lists,
        /// clamping to the last entry when a list is shorter; for example, 3 entries and grade 5
        /// give index 2. An empty list leaves its field unchanged.
        /// </summary>
        void InitAnimation(int count)
        {


            int aniCount = AniList.Count;
            if (aniCount >= count)
            {
                mAnimation = AniList[count - 1];
            }
            else if (aniCount > 0)
            {
                 
                mAnimation = AniList[aniCount - 1];
            }

            aniCount = AniCreateNameList.Count;
            if (aniCount >= count)
            {
                
                mAniCreateName = AniCreateNameList[count - 1];
            }
            else if (aniCount > 0)
            {
            
                mAniCreateName = AniCreateNameList[aniCount - 1];
            }

            aniCount = AniMeltNameList.Count;
            if (aniCount >= count)
            {
                 
                mAniMeltName = AniMeltNameList[count - 1];
            }
            else if (aniCount > 0)
            {
               
                mAniMeltName = AniMeltNameList[aniCount - 1];
            }

            aniCount = AniClickNameList.Count;
            if (aniCount >= count)
            {
                
                mAniClickName = AniClickNameList[count - 1];
            }
            else if (aniCount > 0)
            {
               
                mAniClickName = AniClickNameList[aniCount - 1];
            }
        }

        /// <summary>
        /// Acts only when an animation is already chosen: it hides the current one and picks a new
        /// one. Only the Animation changes; the clip names from InitAnimation stay as they are.
        /// </summary>
        void RefreshAnimation()
        {
            if (mAnimation == null)
            {
                return;
            }

            if (mAnimation != null)
            {
                mAnimation.clip = null;
                mAnimation.gameObject.SetActive(false);
                mAnimation = null;
            }

            {
                // For example, grade 2, sauce 1 and max level 3 give 2 + 1*3 = 5, so the fifth
                // entry is used; with only four entries, the code falls through to the last one.
                int index = mMakeCount + mSauceNum * mMaxLevel;
                if (AniList.Count >= index)
                {
                    mAnimation = AniList[index - 1];
                    return;
                }
            }
            mAnimation = AniList[AniList.Count - 1];
        }

        #endregion

        #region  外部接口

        /// <summary>
        /// 添加冰激凌
        /// </summary>
        public bool AddIceCube(string placematerialID, int sauceNum = 0)
        {
            // The sauce count and animation are refreshed before the material is checked, so they
            // change even when the input is rejected.
            if (!isWork)
            {
                mSauceNum = sauceNum;
                RefreshAnimation();
                if (mPlaceMaterialID.Contains(placematerialID))
                {
                    // Cancels a leftover melt countdown from the previous product so that it
                    // cannot flip the flags on the new one.
                    StopAllCoroutines();

                    mIndexId = mPlaceMaterialID.IndexOf(placematerialID);
                    mOutputMaterialID = mOutputMaterialIDArr[mIndexId];
                    SetThrowImg(mOutputMaterialID);

                    SetWorkStatus(false);
                    SetOkStatus(false);
                    mIsBad = false;
                    // Started by name; StopAllCoroutines in ClearState and AddMaterialSuccess
                    // stops it.
                    StartCoroutine("StartMaking");
                    return true;
                }
            }
            return false;
        }

        void SetThrowImg(string outputMaterialID)
        {
            if (throwImg == null)
            {
                return;
            }
            // The thrown image shows the output's Meltable material, which is the melted form that
            // flies to the trash.
            string matMeltId = Class_material.Data[outputMaterialID].Meltable;
            if (Class_material.Data.ContainsKey(matMeltId))
            {
                throwImg.texture = PanelNew.LoadTextureIcon(Class_material.Data[matMeltId].ResourceName);
            }
            else
            {
                Debug.LogError("没有此ID的material表资源：" + matMeltId);
            }
        }
        /// <summary>
        /// 制作冰激凌
        /// </summary>
        IEnumerator StartMaking()
        {
            SetWorkStatus(true);

            if(mAnimation != null)
            {
                mAnimation.gameObject.SetActive(true);

                // In chapter 3 the machine image stays visible under the animation.
                if (PanelNew.taskData.ChapterId != 3) MachineImg.enabled = false;
                
                mAnimation.Stop();
                mAnimation.Play(mAniCreateName);

                // Scales playback so the clip lasts exactly the making time; for example, a 2 s
                // clip over 4 s plays at speed 0.5.
                if (PartyMakingTime > 0)
                    mAnimation[mAniCreateName].speed = (float)(mAnimation[mAniCreateName].clip.length / PartyMakingTime);
                else
                    mAnimation[mAniCreateName].speed = (float)(mAnimation[mAniCreateName].clip.length / mCreateTime);
            }

            yield return null;

            // A positive panel override replaces the per-tool time and skips the progress bar.
            if (PartyMakingTime > 0)
            {
                yield return new WaitForSeconds(PartyMakingTime);
            }
            else
            {
                imgProc_1.fillAmount = 0;
                objCountDown_1.SetActive(true);
                // A DOTween tween fills the bar linearly from 0 to 1 across the making time, in
                // step with the wait below.
                imgProc_1.DOFillAmount(1, mCreateTime).SetEase(Ease.Linear);
                yield return new WaitForSeconds(mCreateTime);
                objCountDown_1.SetActive(false);
            }

            SetOkStatus(true);

            // With ForbidGoBad set, the product stays ready indefinitely with no melt phase.
            if (PanelNew.ForbidGoBad == false)
            {
                // A slot with no melt clip shows a static product image instead; it never starts a
                // countdown, so it never goes bad.
                if (string.IsNullOrEmpty(mAniMeltName))
                {
                    string resName = Class_material.Data[mOutputMaterialID].ResourceName1;

                    if (mAnimation != null)
                    {
                        mAnimation.Stop(mAniCreateName);

                        mAnimation.gameObject.SetActive(false);
                    }

                    MachineImg.enabled = true;
                    if(ProductImg != null)
                    {
                        ProductImg.enabled = true;
                        ProductImg.texture = PanelNew.LoadTextureIcon(resName);
                        ProductImg.SetNativeSize();
                    }
                }
                else
                {
                    StartCoroutine("GoBadLorroVo");
                }
            }
        }

        /// <summary>
        /// Drains the second bar from full to empty over the material's MeltTime, then marks the
        /// item bad and plays the melt clip.
        /// </summary>
        IEnumerator GoBadLorroVo()
        {
            float totalTime = Class_material.Data[mOutputMaterialID].MeltTime;

            yield return 1;

            imgProc_2.fillAmount = 1;
            objCountDown_2.SetActive(true);

            float leftMakingTime = totalTime;

            // Ends once the remaining time drops below zero; for example, a MeltTime of 3 ends
            // after about 3 s of frames, with the fill going from 1 toward 0.
            while (leftMakingTime >= 0)
            {
                yield return null;
                leftMakingTime -= Time.deltaTime;
                imgProc_2.fillAmount = leftMakingTime/totalTime;
            }
            
            objCountDown_2.SetActive(false);
            SetOkStatus(false);
            mIsBad = true;
            // Clearing mWork here lets AddIceCube accept a new input while the item is bad, and
            // that call resets mIsBad.
            SetWorkStatus(false);

            //打开相应的动画
            if (mAnimation != null)
            {
                mAnimation.Stop();
                mAnimation.Play(mAniMeltName);
                
                // The burned or melt event is sent only after the clip finishes, and only when an
                // animation exists.
                yield return new WaitForSeconds(mAnimation[mAniMeltName].length);
                
                mAnimation.Stop(mAniMeltName);
                MachineImg.enabled = true;
                if (PanelNew.taskData.ChapterId == 3)
                {
                    EventMgr.Instance.DispatchEvent<Transform>(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Burned, gameObject.transform));
                }
                else
                {
                    EventMgr.Instance.DispatchEvent<Transform>(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Melt, gameObject.transform));
                }
            }
           
        }

        /// <summary>
        /// A ready product is offered to IceCreateNew, which reports the result through
        /// AddMaterialSuccess. A bad item needs two clicks within delay seconds: the first arms
        /// isDown, and the second discards.
        /// </summary>
        public void ClickMaterialItem()
        {
            if (mIndexId == -1)
                return;
            if (mIsOK)
            {
                // When IceCreateNew already holds this food, the machine's own click clip plays;
                // otherwise the separate ClickAnimation plays.
                if (IceCreateNew.HaveMaterialFood(mOutputMaterialID))
                {
                    if (mAnimation != null)
                    {
                        mAnimation.Stop();
                        mAnimation.Play(mAniClickName);
                    }
                }
                else
                {
                    if (ClickAnimation != null)
                    {
                        ClickAnimation.Stop();
                        ClickAnimation.Play(clickAnimName);
                    }
                }

                IceCreateNew.AddMaterial(mOutputMaterialID, AddMaterialSuccess);
            }
            else
            {
                if (mIsBad)
                {
                    if (isDown)
                    {
                        if (ThrowRoot != null)
                        {
                            GotoTrashCan();
                        }
                        else
                        {
                            // Without a throw root, the bar is hidden and the discard event is
                            // raised at the slot, with no fly animation.
                            objCountDown_2.SetActive(false);
                            EventMgr.Instance.DispatchEvent<Transform>(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Discarded, gameObject.transform));
                        }
                    }
                    else
                    {
                        isDown = true;
                        lastIsDownTime = Time.time;
                    }

                }
            }
        }

 

        /// <summary>
        /// Flies ThrowRoot to the panel's trash can while it shrinks to half scale over 0.3 s. With
        /// no trash can animation, the slot is cleared at once and no discard event is sent.
        /// </summary>
        void GotoTrashCan()
        {
            ThrowRoot.gameObject.SetActive(true);

            if (PanelNew.aniTrashCan != null)
            {
                if (mAnimation != null)
                {
                    mAnimation.Stop();
                    mAnimation.gameObject.SetActive(false);
                }
                float animTM = 0.3f;

                Sequence mySeq = DOTween.Sequence();

                
                mySeq.Join(ThrowRoot.DOMove(PanelNew.aniTrashCan.transform.position, animTM));
                // Both tweens share the same duration, so completing the scale tween marks the end
                // of the flight.
                mySeq.Join(ThrowRoot.DOScale(0.5f, animTM).OnComplete(FlyTrashCanComplete));
            }
            else
            {
                ClearState();
            }
        }

        /// <summary>
        /// Scale is restored here and position in ClearState; the discard event is sent at the
        /// trash can's transform, not the slot's.
        /// </summary>
        void FlyTrashCanComplete()
        {
            ThrowRoot.localScale = Vector3.one;
            ClearState();

            PanelNew.aniTrashCan.Play();
            EventMgr.Instance.DispatchEvent<Transform>(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Discarded, PanelNew.aniTrashCan.transform));
        }

        /// <summary>
        /// Returns the slot to idle. It stops coroutines, clears every flag, disarms the double
        /// click, hides both bars, the throw root, the animation and the product image, and shows
        /// the machine image again.
        /// </summary>
        void ClearState()
        {
            StopAllCoroutines();
            SetWorkStatus(false);
            SetOkStatus(false);
            mIsBad = false;

            isDown = false;
            lastIsDownTime = Time.time;

            objCountDown_1.SetActive(false);
            objCountDown_2.SetActive(false);
            if (ThrowRoot != null)
            {
                ThrowRoot.localPosition = mThrowRootV3;
                ThrowRoot.gameObject.SetActive(false);
            }

            if (mAnimation != null)
            {
                mAnimation.Stop();
                mAnimation.gameObject.SetActive(false);
                MachineImg.enabled = true;
            }
            if (ProductImg != null)
            {
                ProductImg.enabled = false;
            }
        }

       /// <summary>
       /// Callback from IceCreateNew.AddMaterial. On success the slot resets like ClearState,
       /// except for ThrowRoot and the double-click state, and plays the click effect and the
       /// pickup sound. On failure the product stays ready and the wrong-food sound plays.
       /// </summary>
       void AddMaterialSuccess(bool isSuccess)
        {
            
            if (isSuccess)
            {
                StopAllCoroutines();
                SetWorkStatus(false);
                SetOkStatus(false);
                mIsBad = false;

                objCountDown_1.SetActive(false);
                objCountDown_2.SetActive(false);
                if (mAnimation != null)
                {
                    mAnimation.Stop();
                    mAnimation.gameObject.SetActive(false);
                    MachineImg.enabled = true;
                }
                if (ProductImg != null)
                {
                    ProductImg.enabled = false;
                }
                EventMgr.Instance.DispatchEvent<Vector3>(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, gameObject.transform.position));
                FModBridge.GetFood();
            }
            else
            {
                FModBridge.GiveWrongFood();
            }
        }

        #endregion

        /// <summary>
        /// A panel-wide making time; any positive value overrides each tool's MakingTime.
        /// </summary>
        float PartyMakingTime
        {
            get
            {
                return PanelNew.KitchensMakingTime;
            }
        }

        #region tweem  chaoguo 1  temple can

        float lastIsDownTime;

        float delay = 0.5f;
        bool isDown = false;

        void Update()
        {
            // Disarms the first discard click after delay seconds (0.5 by default), so the two
            // clicks must come close together.
            if (isDown && Time.time - lastIsDownTime > delay)
            {
                isDown = false;
            }
        }


        bool ForbidGoBad
        {
            get
            {
                return PanelNew.ForbidGoBad;
            }
        }

        /// <summary>
        /// Read by AddIceCube to refuse new input while making.
        /// </summary>
        public bool isWork
        {
            get
            {
                return mWork;
            }
        }
        public bool isBad
        {
            get
            {
                return mIsBad;
            }
        }


        #endregion

        /// <summary>
        /// Starts the looping making sound when work begins and stops it when work ends; a tool
        /// with no sound name skips the sound.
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
        void SetOkStatus(bool result)
        {
            mIsOK = result;
            // Stops the loop when the product becomes ready; setting the flag false never restarts
            // the sound.
            if (!string.IsNullOrEmpty(soundMakeingName) && mIsOK)
            {
                TSingleBehaviour<FmodManager>.Instance.StopAudioLoop(soundMakeingName);
            }
        }

        public string clickAnimName;//点击动画
        public string newTabAnimName;//解锁动画
        public string newTabEffect;//解锁特效
        TemplateEffectCachePlay effectPlay;
        /// <summary>
        /// Matches the event data against ToolsType parsed as an int. On a match it plays the
        /// unlock clip and the pooled effect, then unsubscribes so the effect plays once.
        /// </summary>
        private void PlayUnlockAnim(CoreEvent<int> e)
        { 
            if(e.Data == int.Parse(toolsData.ToolsType))
            {
                ClickAnimation.Stop();
                ClickAnimation.Play(newTabAnimName);
                //播放特效 
                effectPlay.effectName = newTabEffect;
                effectPlay.SetGroupName(EnumPoolGroupName.PoolGroup_KitchenPanel, 0f);
                effectPlay.showEffect(true);
                EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
        }
    }
}
