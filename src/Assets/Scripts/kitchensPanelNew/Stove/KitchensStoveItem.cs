/*
 * Runs one stove slot. A placed material is matched against the tool's place list, the price of
 * the matching output material is added to the pending food price, and the StartStove coroutine
 * plays the making animation and progress bar. When making ends the slot is ready (isOK). Unless
 * the panel forbids spoiling, the player is a rookie, or no melt clip is set, GoBadStove then
 * counts down the output material's MeltTime and marks the food bad. Clicking a ready slot hands
 * the food to the panel's client, and clicking a bad one flies throwRoot to the trash can; both
 * paths reset the slot through ClearStoveState. InitMsg must run before any placement, because it
 * fills the place and output tables and picks the level's animations.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.FrameWork.Managers;
using DG.Tweening;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Assets.Scripts.kitchensPanelNew.Stove
{
    public class KitchensStoveItem : MonoBehaviour
    {
        /// <summary>
        /// Accepted placement ids, one per entry of the tool's semicolon-separated PlaceMaterialID.
        /// The index of a match selects the output in OutputMaterialIDArr, so both lists must stay
        /// in the same order.
        /// </summary>
        private List<string> PlaceMaterialID = new List<string>();
        public KitchensPanelNew panel;

        private string[] OutputMaterialIDArr;
        private string OutputMaterialID; //返回给用户的食材id
        private int grade;

        /// <summary>
        /// Set from the start of making until the slot is cleared, and also during the melt clip
        /// and the trash flight. While it is set, AddSauceCube refuses new material, so a finished
        /// but uncollected food also blocks the slot.
        /// </summary>
        public bool isWork;
        private bool isOK;
        private bool isBad;

        public GameObject objCountDown_1;
        public Image imgProc_1;
        public GameObject objCountDown_2; //丢弃食材之前的进度条
        public Image imgProc_2;
        private float mCreateTime;
        private int meltTime;
        private float tempMeltTime;
        public string PopsWellSound;
        public string soundCreateName;
        public string soundCompleteName;
        public string soundClickName;

        private Vector3 throwRootV3;
        public Transform throwRoot;

        public string nowFoodId; //食物类型   
        private int tempFoodPrice;
        /// <summary>
        /// Uses += on every accepted placement; ClearStoveState sets it back to tempFoodPrice.
        /// </summary>
        private int mFoodPrice;
        /// <summary>
        /// Stays -1 until the first accepted placement, so ClickStoveItem ignores clicks before
        /// then; clearing the slot never sets it back.
        /// </summary>
        private int _indexId = -1;
        private int mSauceNum;
        private int mMakeCount;
        private int mMaxLevel;

        public List<Animation> AniList = new List<Animation>();
        public List<string> AniCreateNameList = new List<string>();
        public List<string> AniMeltNameList = new List<string>();
        public List<string> AniClickNameList = new List<string>();
        private Animation mAnimation;
        private string mAniCreateName;
        private string mAniMeltName;

        private string mAniClickName;
        public Animation ClickAnimation;
        private Class_tools toolsData;

        public void InitMsg(Class_tools tool)
        {
            toolsData = tool;
            PlaceMaterialID = new List<string>(tool.PlaceMaterialID.Split(';'));
            OutputMaterialIDArr = tool.OutputMaterialID.Split(';');
            mCreateTime = tool.MakingTime;
            grade = tool.ToolsLv;
            mMaxLevel = tool.MaxLevel;
            // mMakeCount starts at the tool level and is the base of the animation index in
            // RefreshAnimation.
            mMakeCount = grade;
            InitAnimation(grade);
            // The unlock effect is wired up only for unlocked tools flagged to show it;
            // OnReadyStart then registers for the effect event.
            if (panel.CheckUnlock(toolsData.ToolsType) && toolsData.IsShowAnimation == 1)
            {
                EventMgr.Instance.AddEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
            }
        }

        private void OnReadyStart(CoreEvent<bool> e)
        {
            if (!panel.CheckToolsPlayed(toolsData.ToolsType))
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

        /// <summary>
        /// Picks the entry for 1-based level count from each list and falls back to the last entry
        /// when a list is shorter; for example, 3 clips and level 5 give AniList[2]. An empty list
        /// leaves the previous choice unchanged.
        /// </summary>
        void InitAnimation(int count)
        {
            int tCount = AniList.Count;
            if (tCount >= count)
            {
                mAnimation = AniList[count - 1];
            }
            else if (tCount > 0)
            {
                mAnimation = AniList[tCount - 1];
            }
            tCount = AniCreateNameList.Count;
            if (tCount >= count)
                mAniCreateName = AniCreateNameList[count - 1];
            else if (tCount > 0)
                mAniCreateName = AniCreateNameList[tCount - 1];
            tCount = AniMeltNameList.Count;
            if (tCount >= count)
                mAniMeltName = AniMeltNameList[count - 1];
            else if (tCount > 0)
                mAniMeltName = AniMeltNameList[tCount - 1];
            tCount = AniClickNameList.Count;
            if (tCount >= count)
                mAniClickName = AniClickNameList[count - 1];
            else if (tCount > 0)
                mAniClickName = AniClickNameList[tCount - 1];
        }

        void RefreshAnimation()
        {
            // With no current animation, nothing is hidden or reselected.
            if (mAnimation == null)
                return;
            if (mAnimation != null)
            {
                mAnimation.clip = null;
                mAnimation.gameObject.SetActive(false);
                mAnimation = null;
            }
            // The index grows by mMaxLevel per sauce: mMakeCount 2, mSauceNum 1 and mMaxLevel 3
            // give 5, so AniList[4], or the last clip if the list is shorter. Only the Animation
            // is reselected; the clip names from InitAnimation stay as they were.
            int tCount = mMakeCount + mSauceNum * mMaxLevel;
            if (AniList.Count >= tCount)
                mAnimation = AniList[tCount - 1];
            else
                mAnimation = AniList[AniList.Count - 1];
        }

        #region 子项事件

        public bool AddSauceCube(string placematerialID, string foodId, int num = 0)
        {
            if (isWork)
                return false;
            if (throwRoot != null)
            {
                // Saved while idle so ClearStoveState can put throwRoot back after the
                // trash flight.
                throwRootV3 = throwRoot.localPosition;
            }
            // mSauceNum and the animation change here even if the material is then rejected below.
            mSauceNum = num;
            RefreshAnimation();
            if (PlaceMaterialID.Contains(placematerialID))
            {
                //计算价格
                int index = PlaceMaterialID.IndexOf(placematerialID);
                OutputMaterialID = OutputMaterialIDArr[index];
                // Three place entries share one index group, e.g. index 4 gives 1.
                _indexId = index / 3;
                var OutputData = Class_material.Data[OutputMaterialID];
                if (OutputData != null)
                {
                    mFoodPrice += OutputData.Price; //赋值蛋糕材料费
                    nowFoodId = foodId;
                }
                isWork = false;
                isOK = false;
                isBad = false;
                StartCoroutine("StartStove");
                return true;
            }
            return false;
        }
        /// <summary>
        /// 开始制作：出现进度条，制作时间（MakingTime）结束后完成，之后开始变质倒计时
        /// </summary>
        /// <returns></returns>
        IEnumerator StartStove()
        {
            isWork = true;
            // A positive panel making time replaces the tool's MakingTime and skips the loop sound
            // and the progress bar.
            if (PartyMakingTime == 0 && !string.IsNullOrEmpty(soundCreateName))
            {
                TSingleBehaviour<FmodManager>.Instance.PlayAudioLoop(soundCreateName);
            }

            if (mAnimation != null)
            {
                mAnimation.gameObject.SetActive(true);
                mAnimation.Stop();
                mAnimation.Play(mAniCreateName);
                if (PartyMakingTime > 0)
                {
                    // The speed makes the create clip end when making ends: a 2 s clip over 4 s
                    // plays at 0.5.
                    mAnimation[mAniCreateName].speed = mAnimation[mAniCreateName].clip.length / PartyMakingTime;
                }
                else
                {
                    mAnimation[mAniCreateName].speed = mAnimation[mAniCreateName].clip.length / mCreateTime;
                }

            }
            if (PartyMakingTime == 0)
            {
                imgProc_1.fillAmount = 0f;
                objCountDown_1.SetActive(true);
                imgProc_1.DOFillAmount(1, mCreateTime).SetEase(Ease.Linear);
                yield return new WaitForSeconds(mCreateTime);
                if (!string.IsNullOrEmpty(soundCreateName))
                {
                    TSingleBehaviour<FmodManager>.Instance.StopAudioLoop(soundCreateName);
                }
                objCountDown_1.SetActive(false);
            }
            else
            {
                yield return new WaitForSeconds(PartyMakingTime);
            }
            // isWork stays true here, so the ready food keeps the slot busy until it is delivered
            // or discarded.
            isOK = true;
            // In rookie mode no completion sound plays and the food never spoils.
            if (!TSingleBehaviour<RookieManager>.Instance.isRookie)
            {
                if (soundCompleteName != "")
                {
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(soundCompleteName);
                }
                if (!ForbidGoBad && !string.IsNullOrEmpty(mAniMeltName))//正常显示第三阶段不会变质，参照厨房机器操作
                    StartCoroutine("GoBadStove");
            }
        }

        /// <summary>
        /// 变坏
        /// </summary>
        /// <returns></returns>
        IEnumerator GoBadStove()
        {
            meltTime = Class_material.Data[OutputMaterialID].MeltTime;
            yield return new WaitForSeconds(0.25f);
            imgProc_2.fillAmount = 1f;
            objCountDown_2.SetActive(true);
            tempMeltTime = meltTime;
            // Counts down in 0.25 s steps; with an integer MeltTime the float reaches exactly 0.
            // MeltTime 10 gives 40 steps, each lowering the fill by 0.025.
            while (tempMeltTime != 0)
            {
                yield return new WaitForSeconds(0.25f);
                tempMeltTime -= 0.25f;
                imgProc_2.fillAmount = tempMeltTime / meltTime;
            }

            objCountDown_2.SetActive(false);
            if (mAnimation != null)
            {
                // Clears the price and food id first, then holds isWork through the melt clip so
                // no material can be placed mid-clip.
                ClearStoveState();
                isWork = true;
                mAnimation.Stop();
                mAnimation.Play(mAniMeltName);
                yield return new WaitForSeconds(mAnimation[mAniMeltName].length);
                mAnimation.Stop(mAniMeltName);
                mAnimation.gameObject.SetActive(false);
                isWork = false;
                EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Melt, gameObject.transform));
            }
            // The bad state is set whether or not a melt clip played, so the next click goes down
            // the discard path.
            isOK = false;
            isBad = true;
        }

        //点击蛋糕
        public void ClickStoveItem()
        {
            if (_indexId == -1)
                return;
            if (mAnimation != null)
            {
                mAnimation.Stop();
                mAnimation.Play(mAniClickName);
            }

            if ((isOK))
            {
                if (!string.IsNullOrEmpty(PopsWellSound))
                {
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(PopsWellSound);
                }

                if (!string.IsNullOrEmpty(nowFoodId))
                {
                    // int.Parse throws on a non-numeric id. A zero id is never delivered, and
                    // delivery also needs giveClientFoodSuccess to accept the id and price.
                    int nowId = int.Parse(nowFoodId);
                    if (((nowId != 0) || (nowId > 0 && nowId <= 1000)) && panel.giveClientFoodSuccess(nowFoodId, mFoodPrice))
                    {
                        FModBridge.GetFood();
                        // Stops the pending spoil countdown so it cannot mark the next food bad.
                        StopCoroutine("GoBadStove");
                        ClearStoveState();
                    }
                }
            }
            else if ((isBad))//变坏时
            {
                if (throwRoot != null)
                {
                    gotoTrashCan();
                }
                else
                {
                    ClearStoveState();
                }
            }
        }

        /// <summary>
        /// 去垃圾桶
        /// </summary>
        void gotoTrashCan()
        {
            if (panel.aniTrashCan != null)
            {
                FModBridge.PlayFood2Trach();
                // isWork blocks new material during the 0.3 s flight. throwRoot moves to the trash
                // can's world position, and ClearStoveState later moves it back.
                isWork = true;
                throwRoot.DOMove(panel.aniTrashCan.transform.position, 0.3f).OnComplete(flyTrashCanComplete);
            }
            else
            {
                ClearStoveState();
            }
        }

        /// <summary>
        /// 飞垃圾桶完成
        /// </summary>
        private void flyTrashCanComplete()
        {
            ClearStoveState();
            panel.aniTrashCan.Play();
            EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Discarded, panel.aniTrashCan.transform));
        }

        /// <summary>
        /// 清除蛋糕炉子的状态
        /// </summary>
        private void ClearStoveState()
        {
            isWork = false;
            isOK = false;
            isBad = false;

            objCountDown_1.SetActive(false);
            objCountDown_2.SetActive(false);
            if (mAnimation != null)
            {
                mAnimation.Stop();
                mAnimation.gameObject.SetActive(false);
            }
            // Drops the prices summed in AddSauceCube back to the base value.
            mFoodPrice = tempFoodPrice;
            nowFoodId = string.Empty;
            // Restores the local position saved in AddSauceCube, undoing the trash flight.
            if (throwRoot != null)
                throwRoot.localPosition = throwRootV3;
        }

        /// <summary>
        /// Zero means normal timing from the tool's MakingTime.
        /// </summary>
        private float PartyMakingTime
        {
            get
            {
                return panel.KitchensMakingTime;
            }
        }

        private bool ForbidGoBad
        {
            get
            {
                return panel.ForbidGoBad;
            }
        }
        #endregion

        private void PlayUnlockAnim(CoreEvent<int> e)
        {
            // Compares the event's tool id with ToolsType parsed as an int, and removes itself
            // after the first match.
            if (e.Data == int.Parse(toolsData.ToolsType))
            {
                ClickAnimation.Stop();
                ClickAnimation.Play();
                EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
        }
    }
}
