/*
 * Runs one cup-based making station in the kitchen panel. A cup whose place material is accepted
 * starts a timed making coroutine; the product then waits to be collected and, unless spoiling is
 * turned off, counts down to a spoiled state. InitMsg must run before AddMileCup, since it fills
 * the parallel place and output ID lists that pick the output by index. The flags isWork, isOK,
 * isBad and mIsTrash carry the state between the coroutines and the click handler. Clicking a
 * ready item hands its output to iceCreateNew, and clicking a spoiled one throws it to the trash
 * can or clears it in place; each path resets the flags, hides the cup and re-enables IceCube's
 * button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.kitchensPanelNew.LorroVo;
using DG.Tweening;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Scripts.kitchensPanelNew
{
    public class KitchensDoubleMilkMachine : MonoBehaviour
    {
        public KitchensPanelNew panel;

        public KitchensLorroVoNew iceCreateNew;
        public KitchensIceCube IceCube;
        /// <summary>
        /// Parallel to PlaceMaterialID: the entry at the same index is the output for that place
        /// material.
        /// </summary>
        private string[] OutputMaterialIDArr;
        /// <summary>
        /// Output picked for the last accepted cup; the spoil timer reads it, and it is passed on
        /// when the item is collected.
        /// </summary>
        private string OutputMaterialID;
        private int grade;
        /// <summary>
        /// Set when making starts and cleared only by a reset path, so it blocks new cups through
        /// CanAddMileCup for the whole cycle.
        /// </summary>
        public bool isWork = false;
        private bool isOK = false;
        private bool  isBad = false;
        private List<string> PlaceMaterialID = new List<string>();

        public GameObject objCup;
        public GameObject objCountDown_1;
        public Image imgProc_1;
        public GameObject objCountDown_2;
        public Image imgProc_2;
        private float mCreateTime;
        private int meltTime;
        private float tempMeltTime;
        public Animation aniShake;
        public string createAniName;
        public string clickAniName;
        public string goBadAniName;
        public string soundCreateName;
        public string soundCreateCompleteName;
        public string soundCompleteName;
        public string soundClickName;
        public string soundSuccessName;
        public string soundMakingName;//正在搅拌时的声音
        
        private int _indexId;

        /// <summary>
        /// Both ID strings are split on ';', so with place "a;b" and output "x;y", a cup "b" yields
        /// output "y" through the shared index 1. MakingTime is in seconds and feeds both
        /// WaitForSeconds and the fill tween.
        /// </summary>
        public void InitMsg(Class_tools tool)
        {
            PlaceMaterialID = new List<string>(tool.PlaceMaterialID.Split(';'));
            OutputMaterialIDArr = tool.OutputMaterialID.Split(new []{';'});
            mCreateTime = tool.MakingTime;
            grade = tool.ToolsLv;
        }

        /// <summary>
        /// True only in the idle state: nothing is making, ready, spoiled or flying to the trash.
        /// </summary>
        public bool CanAddMileCup
        {
            get {
                if (isWork || isOK || isBad||mIsTrash)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// A positive panel value replaces this machine's own making time, and the countdown bar
        /// and making sounds are then skipped.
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
        /// <summary>
        /// Unknown place IDs are ignored with no feedback. The throw root's local position is saved
        /// here so that ClearMilkState can put it back after the trash flight.
        /// </summary>
        public void AddMileCup(string placematerialID)
        {
            if (throwRoot!=null)
            {
                throwRootV3 = throwRoot.localPosition;
            }
            if (PlaceMaterialID.Contains(placematerialID))
            {
                if (objCup!=null)
                {
                    objCup.SetActive(true);
                }
                _indexId = PlaceMaterialID.IndexOf(placematerialID);
                OutputMaterialID = OutputMaterialIDArr[_indexId];
                isOK = false;
                isBad = false;
                mIsTrash = false;
                StartCoroutine("StartCreatSmoothie");
            }
        }
        private IEnumerator StartCreatSmoothie()
        {
            this.isWork = true;
            if (PartyMakingTime == 0)
            {
                if (soundCreateName != "")
                {
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(soundCreateName);
                }
                if (!string.IsNullOrEmpty(soundMakingName))
                {
                    TSingleBehaviour<FmodManager>.Instance.PlayAudioLoop(soundMakingName);
                }
            }
            // Three specific output IDs overwrite the inspector animation name. The field keeps
            // the new value, so later cups with other outputs reuse it.
            if (OutputMaterialID == "108111") {
                createAniName = "Ani_fx_8_juanbing_01";
            } else if (OutputMaterialID == "108131") {
                createAniName = "Ani_fx_8_juanbing_02";
            } else if (OutputMaterialID == "108151") {
                createAniName = "Ani_fx_8_juanbing_03";
            }
            if (aniShake != null && createAniName != "")
            {
                aniShake.gameObject.SetActive(true);
                aniShake.Stop();
                aniShake.Play(createAniName);
                if (PartyMakingTime > 0)
                {
                    // Speed stretches the clip over the making time. A 2 s clip with a 4 s making
                    // time plays at speed 0.5, so it ends when making ends.
                    aniShake[createAniName].speed = (float)aniShake[createAniName].clip.length / PartyMakingTime;
                }
                else
                {
                    aniShake[createAniName].speed = (float)aniShake[createAniName].clip.length / mCreateTime;
                }                
            }
            if (PartyMakingTime == 0)
            {
                imgProc_1.fillAmount = 0f;
                objCountDown_1.SetActive(true);
                // The tween and the wait share one duration, so the bar is full just as the
                // countdown is hidden.
                imgProc_1.DOFillAmount(1, mCreateTime).SetEase(Ease.Linear);
                yield return new WaitForSeconds(mCreateTime);
                objCountDown_1.SetActive(false);
                if (!string.IsNullOrEmpty(soundMakingName))
                {
                    TSingleBehaviour<FmodManager>.Instance.StopAudioLoop(soundMakingName);
                }
            }
            else
            {
                yield return new WaitForSeconds(PartyMakingTime);
            }
            
            isOK = true;
            if (!string.IsNullOrEmpty(soundCreateCompleteName)) {
                TSingleBehaviour<FmodManager>.Instance.PlayAudio(soundCreateCompleteName);
            }
            // No spoil countdown starts while RookieManager reports rookie mode, when no spoil
            // animation is set, or when the panel forbids spoiling. In those cases the item stays
            // ready until it is clicked.
            if (!TSingleBehaviour<RookieManager>.Instance.isRookie && goBadAniName != "" && !ForbidGoBad)
            {
                StartCoroutine("GoBadSmoothie");
            }
        }
        private IEnumerator GoBadSmoothie()
        {
            // The output material's MeltTime gives the seconds before the item spoils.
            meltTime = Class_material.Data[OutputMaterialID].MeltTime;
            yield return 1;
            imgProc_2.fillAmount = 1f;
            objCountDown_2.SetActive(true);
            tempMeltTime = meltTime;
            // Counts down in quarter-second steps. A melt time of 3 takes 12 steps, and the bar
            // drops by 1/12 each time; whole-second values land exactly on 0.
            while (tempMeltTime != 0)
            {
                yield return new WaitForSeconds(0.25f);
                tempMeltTime -= 0.25f;
                imgProc_2.fillAmount = tempMeltTime / meltTime;
            }
           
            objCountDown_2.SetActive(false);
            if (soundCompleteName != "")
            {
                TSingleBehaviour<FmodManager>.Instance.PlayAudio(soundCompleteName);
            }
            // The burned event carries this machine's transform.
            EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Burned, this.gameObject.transform));
            if (aniShake != null)
            {
                aniShake.Stop();
                aniShake.Play(goBadAniName);
            }
            // After spoiling, only a click can return the machine to idle.
            isOK = false;
            isBad = true;
        }
        
        /// <summary>
        /// The ready state is checked first: a ready item is collected, and a spoiled one is
        /// discarded.
        /// </summary>
        public void ClickMilkItem()
        {
            if (isOK)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, this.gameObject.transform.position));
                if (!string.IsNullOrEmpty(clickAniName))
                {
                    // With a click animation set, the hand-off waits in AddMaterial until that
                    // animation has played.
                    StartCoroutine(AddMaterial());
                }
                else
                {
                    this.iceCreateNew.AddMaterial(this.OutputMaterialID, AddMaterialSuccess);
                }
                if(!string.IsNullOrEmpty(soundClickName)) {
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(this.soundClickName);
                } else {
                    FModBridge.GetFood();
                }
                return;
            }
            if (isBad)
            {
                if (throwRoot!=null)
                {
                    // mIsTrash keeps repeated clicks during the 0.3 s flight from starting a
                    // second throw.
                    if (!mIsTrash)
                    {
                        mIsTrash = true;
                        gotoTrashCan();
                    }
                }
                else
                {
                    // Without a throw root the spoiled item is hidden in place, isOK and isBad are
                    // cleared and the cube button is enabled again, so a new cup can be added.
                    isWork = false;
                    isOK = false;
                    isBad = false;
                    objCountDown_2.SetActive(false);
                    if (aniShake != null)
                    {
                        aniShake.Stop();
                        aniShake.gameObject.SetActive(false);
                    }
                    if (objCup != null)
                    {
                        objCup.SetActive(false);
                    }
                    if (IceCube != null)
                    {
                        IceCube.SetBtnState(true);
                    }
                }
            }
        }

        IEnumerator AddMaterial()
        {
            if (aniShake != null)
            {
                aniShake.Stop();
                aniShake.Play(clickAniName);
            }
            // Waits for the click clip's length so that the material is added once the animation
            // ends.
            yield return new WaitForSeconds(aniShake != null ? aniShake[clickAniName].length : 0f);
            this.iceCreateNew.AddMaterial(this.OutputMaterialID, AddMaterialSuccess);
        }

        public Transform throwRoot;
        private Vector3 throwRootV3;
        private bool mIsTrash;
        /// <summary>
        /// Flies the throw root to the panel's trash can in 0.3 s. Without a trash can, the state
        /// is cleared at once and nothing flies.
        /// </summary>
        private void gotoTrashCan()
        {
            if (panel.aniTrashCan != null)
            {
                FModBridge.PlayFood2Trach();
                throwRoot.DOMove(panel.aniTrashCan.transform.position, 0.3f)
                    .OnComplete(() =>
                    {
                        flyTrashCanComplete();
                    });
            }
            else
            {
                ClearMilkState();
            }
        }
        /// <summary>
        /// State is cleared first, which moves the throw root back. Then the trash can animation
        /// plays and the discarded event is sent with the trash can's transform.
        /// </summary>
        private void flyTrashCanComplete()
        {
            ClearMilkState();
            panel.aniTrashCan.Play();
            EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Discarded, panel.aniTrashCan.transform));
        }

        /// <summary>
        /// Returns the machine to idle after a discard and restores the throw root to the local
        /// position saved in AddMileCup.
        /// </summary>
        private void ClearMilkState()
        {
            objCountDown_2.SetActive(false);
            if (aniShake != null)
            {
                aniShake.Stop();
                aniShake.gameObject.SetActive(false);
            }
            if (objCup != null)
            {
                objCup.SetActive(false);
            }
            if (IceCube!=null)
            {
                IceCube.SetBtnState(true);
            }
            throwRoot.localPosition = throwRootV3;
            mIsTrash = false;
            isOK = false;
            isBad = false;
            isWork = false;
        }

        /// <summary>
        /// Callback from iceCreateNew.AddMaterial. On failure nothing changes, so the item stays
        /// ready and any spoil countdown keeps running. On success, StopAllCoroutines ends the
        /// making or spoil coroutine before the flags are cleared.
        /// </summary>
        private void AddMaterialSuccess(bool isSuccess)
        {
            if (isSuccess)
            {
                base.StopAllCoroutines();
                isWork = false;
                isOK = false;
                isBad = false;
                mIsTrash = false;
                if (objCountDown_1 != null)
                {
                    objCountDown_1.SetActive(false);
                }
                if (objCountDown_2 != null)
                {
                    objCountDown_2.SetActive(false);
                }
                if (aniShake != null)
                {
                    aniShake.Stop();
                    aniShake.gameObject.SetActive(false);
                }
                if (objCup != null)
                {
                    objCup.SetActive(false);
                }
                if (IceCube != null)
                {
                    IceCube.SetBtnState(true);
                }
                if (soundSuccessName != "")
                {
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(soundSuccessName);
                }
            }
        }
    }
}
