/*
 * Drives a toast plate that builds food in layers and spoils it on a timer. SetAddRawId draws each
 * added material into the next imgList slot, adds its price, and moves NowToolsTypeId and
 * nowFoodId forward. At the first layer with a food id, it copies panel.goBadCdTime and starts the
 * two-stage goBading countdown, except for rookies or when the panel forbids it. When the
 * countdown ends, an optional melt animation plays and ClearIceState empties the plate.
 * ClickLorroVo tries to serve the food through the panel; after a failed serve, a second click
 * within mDelayTime throws the food into the trash. Update closes that window.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UDCore;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.kitchensPanelNew.Toast
{
    public class KitchensToastNew : MonoBehaviour
    {
        public  KitchensPanelNew panel;

        public string ToolsTypeId;

        public string NowToolsTypeId;

        public List<Image> imgList = new List<Image>();

        public Transform throwRoot;

        public string nowFoodId;

        private float mDelayTime = 0.5f;

        public GameObject CountDown_goBad_1;

        public Image CountDown_goBad_Proc_1;

        public GameObject CountDown_goBad_2;

        public Image CountDown_goBad_Proc_2;

        private List<float> tempGoBadTime = new List<float>();
        public float totalGoBadTime;
        public float tempTotalGoBadTime;

        private string mToolsTypeIdInit;

        private int mFoodPrice;

        private Vector3 mThrowRootV3;

        private bool mGoBad;

        private bool mIsDown;

        private float mLastIsDownTime;

        private bool mHaveCd = true;

        public Animation aniClick;

        public List<string> meltAniNameList = new List<string>();
        public string iceMeltAniName;

        private int mIndexPos;

        void Start()
        {
            mThrowRootV3 = throwRoot.localPosition;
            mFoodPrice = 0;
            // mToolsTypeIdInit marks the empty plate: SetAddRawId treats a matching NowToolsTypeId
            // as a fresh plate, and ClearIceState restores it.
            mToolsTypeIdInit = NowToolsTypeId;

            totalGoBadTime = 0;
            // Sums every countdown stage, e.g. stages of 5 and 3 give 8; ClearIceState copies this
            // total into tempTotalGoBadTime.
            for (int i = 0; i < panel.goBadCdTime.Count; i++)
            {
                totalGoBadTime += panel.goBadCdTime[i];
            }
        }

        public void SetAddRawId(string _makeId, string toolsId, string foodId)
        {
            // On a fresh plate, this hides leftover layers and bars and stops any running
            // countdown before the first layer is drawn.
            if (NowToolsTypeId == mToolsTypeIdInit)
            {
                for (int i = 0; i < imgList.Count; i++)
                {
                    imgList[i].gameObject.SetActive(false);
                }
                CountDown_goBad_1.SetActive(false);
                CountDown_goBad_2.SetActive(false);
                this.StopCoroutine("goBading");
            }
            var _classMaterial = Class_material.Data[_makeId];
            // mIndexPos picks the next image slot, so each material shows as one more layer; the
            // summed price is later passed to giveClientFoodSuccess.
            if (imgList[mIndexPos]!=null)
            {
                imgList[mIndexPos].sprite = panel.LoadSprIcon(_classMaterial.ResourceName);
                mFoodPrice += _classMaterial.Price;
                imgList[mIndexPos].gameObject.SetActive(true);
                imgList[mIndexPos].SetNativeSize();
            }

            mIndexPos++;
            // The material's level becomes the current type, which ingredient buttons match
            // against their FrontType lists.
            NowToolsTypeId = toolsId;
            nowFoodId = foodId;
            // The first melt clip is used for that one food id and the second for any other food;
            // if the list is too short, iceMeltAniName keeps its earlier value.
            if (meltAniNameList.Count>0 &&nowFoodId=="304111")
            {
                iceMeltAniName = meltAniNameList[0];
            }
            else if(meltAniNameList.Count > 1)
            {
                iceMeltAniName = meltAniNameList[1];
            }

            // mGoBad lets the countdown start once per plate, and later layers don't restart it;
            // only ClearIceState clears the flag.
            if (!mGoBad && !string.IsNullOrEmpty(nowFoodId))
            {
                tempGoBadTime.Clear();
                for (int i = 0; i < panel.goBadCdTime.Count; i++)
                {
                    tempGoBadTime.Add(panel.goBadCdTime[i]);
                }
  
                mGoBad = true;
                CountDown_goBad_Proc_1.fillAmount = 1;
                CountDown_goBad_Proc_2.fillAmount = 1;
                if (!RookieManager.Instance.isRookie&&!ForbidGoBad)
                {
                    // The coroutine is started by name so that the string-based StopCoroutine
                    // calls can stop it.
                    this.StartCoroutine("goBading");
                }
            }
        }

        private bool ForbidGoBad => panel.ForbidGoBad;

        IEnumerator goBading()
        {
            CountDown_goBad_1.SetActive(true);
            // Each 0.25 s tick removes 0.25 from stage one and scales the bar: 2 s into a 5 s
            // stage, the fill is 3/5 = 0.6. The loop ends when the value reaches exactly 0.
            while (tempGoBadTime[0] != 0)
            {
                yield return new WaitForSeconds(0.25f);
                tempGoBadTime[0] -= 0.25f;
                tempTotalGoBadTime -= 0.25f;
                CountDown_goBad_Proc_1.fillAmount = tempGoBadTime[0] / panel.goBadCdTime[0];
            }
            CountDown_goBad_1.SetActive(false);
            CountDown_goBad_2.SetActive(true);

            // Stage two counts down the second entry the same way, on the second bar.
            while (tempGoBadTime[0] == 0 && tempGoBadTime[1] != 0)
            {
                yield return new WaitForSeconds(0.25f);
                tempGoBadTime[1] -= 0.25f;
                tempTotalGoBadTime -= 0.25f;
                CountDown_goBad_Proc_2.fillAmount = tempGoBadTime[1] / panel.goBadCdTime[1];
            }
            // mHaveCd false blocks ClickLorroVo while the food melts.
            mHaveCd = false;
            CountDown_goBad_1.SetActive(false);
            CountDown_goBad_2.SetActive(false);
            if (iceMeltAniName != null)
            {
                aniClick.Play(iceMeltAniName);
                // ClearIceState waits for the clip's length so the plate stays visible while it
                // melts.
                Invoke("ClearIceState",aniClick[iceMeltAniName].length);
            }

            // Clears the state at once when no melt animation is set. Otherwise the Invoke
            // runs ClearIceState at the animation's end.
            else
            {
                ClearIceState();
            }

            // The melt event fires at once, before any delayed ClearIceState runs.
            EventMgr.Instance.DispatchEvent(
                new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Melt,this.gameObject.transform));
            this.StopCoroutine("goBading");
        }

        void ClearIceState()
        {
            // Returns every per-plate field to the empty state, including moving throwRoot back
            // after a trash throw. Serve, melt and discard all end here.
            mIndexPos = 0;
            mGoBad = false;
            mHaveCd = true;
            for (int i = 0; i < imgList.Count; i++)
            {
                imgList[i].gameObject.SetActive(false);
            }
            throwRoot.localPosition = mThrowRootV3;
            CountDown_goBad_1.SetActive(false);
            CountDown_goBad_2.SetActive(false);
            NowToolsTypeId = mToolsTypeIdInit;
            nowFoodId = string.Empty;
            mFoodPrice = 0;
            mIsDown = false;
            mLastIsDownTime = Time.time;
            tempTotalGoBadTime = totalGoBadTime;
        }
        public void ClickLorroVo()
        {
            if (!mHaveCd)
                return;
            // An empty plate ignores clicks.
            if (!string.IsNullOrEmpty(nowFoodId))
            {
                // A click inside the window after a failed serve discards the food instead of
                // retrying.
                if (mIsDown)
                {
                    StopCoroutine("goBading");
                    gotoTrashCan();
                    return;
                }
                aniClick.Stop();
                aniClick.Play("Ani_drink_fangda");
                EventMgr.Instance.DispatchEvent(
                    new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, this.gameObject.transform.position));
                // On success the countdown stops and the plate is emptied; on failure, mIsDown
                // opens a 0.5 s (mDelayTime) window for a discard click.
                if (panel.giveClientFoodSuccess(nowFoodId,mFoodPrice))
                {
                    StopCoroutine("goBading");
                    ClearIceState();
                }
                else
                {
                    mIsDown = true;
                    mLastIsDownTime = Time.time;
                }
                
            }
        }

        void gotoTrashCan()
        {
            // Clearing the food id first stops further serves while the plate flies to the bin.
            // Without a trash-can animator the plate is reset at once.
            nowFoodId = string.Empty;
            if (panel.aniTrashCan!=null)
            {
                FModBridge.PlayFood2Trach();
                // throwRoot tweens to the trash can over 0.3 s, and flyTrashCanComplete then
                // resets it.
                throwRoot.DOMove(panel.aniTrashCan.transform.position, 0.3f).OnComplete(flyTrashCanComplete);
            }
            else
            {
                ClearIceState();
            }

        }

        void flyTrashCanComplete()
        {
            // ClearIceState puts throwRoot back before the trash-can animation and the discard
            // event run.
            ClearIceState();
            panel.aniTrashCan.Play();
            EventMgr.Instance.DispatchEvent(
                new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Discarded,panel.aniTrashCan.transform));

        }

        void Update()
        {
            // Once mDelayTime has passed since the failed serve, the window closes and a later
            // click tries to serve again.
            if (mIsDown && Time.time - mLastIsDownTime>mDelayTime)
            {
                mIsDown = false;
            }
        }
    }
}
