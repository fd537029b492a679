//厨房冰淇淋罐槽脚本
namespace Assets.Scripts.kitchensPanelNew
{
    using Assets.Scripts.Event;
    using Assets.Scripts.FrameWork.Managers;
    using DG.Tweening;
    using System.Collections;
    using System.Collections.Generic;
    using UDCore.UD.Unity;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// 冰淇淋罐槽脚本
    /// </summary>
    public class KitchensLorroVo_4 : MonoBehaviour
    {
        /// <summary>
        /// Shared kitchen panel. It supplies the spoil durations (goBadCdTime), sprite loading, the
        /// ForbidGoBad switch, order delivery (giveClientFoodSuccess) and the trash-can animation.
        /// </summary>
        public kitchensPanel.KitchensPanelNew panel;
        /// <summary>
        /// Material images, filled in order. Each SetAddRawId call shows the next slot at indexPos,
        /// and indexPos returns to 0 only in ClearIceState.
        /// </summary>
        public List<Image> imgList = new List<Image>();
        public string ToolsTypeId;                              //冰淇淋id
        /// <summary>
        /// Copy of NowToolsTypeId taken in Start. SetAddRawId compares against it to detect an
        /// empty slot, and ClearIceState restores it.
        /// </summary>
        string ToolsTypeIdInit;
        public string NowToolsTypeId;
        /// <summary>
        /// Set false once both countdowns run out, so ClickLorroVo ignores clicks while the melt
        /// animation plays. ClearIceState sets it back to true.
        /// </summary>
        private bool mHaveCd = true;
        Vector3 throwRootV3;                                    //初始图片位置
        public string nowFoodId;
        public Transform throwRoot;                             //用于做缩小动效
        public GameObject CountDown_goBad_1;                    //冰块打翻状态倒计时第一次，未开始前隐藏
        public Image CountDown_goBad_Proc_1;                    //冰块倒计时百分比第一次
        public GameObject CountDown_goBad_2;                    //冰块打翻状态倒计时第二次，未开始前隐藏
        public Image CountDown_goBad_Proc_2;                    //冰块倒计时百分比第二次
        /// <summary>
        /// Working copy of panel.goBadCdTime that goBading counts down in place. Entry 0 drives the
        /// first countdown bar and entry 1 drives the second.
        /// </summary>
        private List<float> tempGoBadTime = new List<float>();  //配置文件冰块打翻状态，持续两种变化，一段时间,记录打翻时间
        private bool isGoBad = false;
        /// <summary>
        /// Sum of all panel.goBadCdTime entries, computed in Start. ClearIceState copies it into
        /// tempTotalGoBadTime, which goBading lowers by 0.25 on each tick.
        /// </summary>
        public float totalGoBadTime;
        public float tempTotalGoBadTime;
        /// <summary>
        /// Running total of the Price of every material added. It is sent with the food to
        /// giveClientFoodSuccess and zeroed on clear.
        /// </summary>
        private int foodPrice = 0;                               //获取冰淇淋组件法师
        private int tempFoodPrice = 0;                           //获取组件价格
        /// <summary>
        /// Armed after a delivery attempt fails. A second click within delay seconds throws the
        /// food away, and Update disarms it after that window.
        /// </summary>
        private bool isDown = false;
        private float lastIsDownTime = 0;
        public List<string> meltAniNameList = new List<string>();    //冰淇淋融化动效
        public Animation aniClick;
        public string iceMeltAniName;
        float delay = 0.5f;                                            //动效播放过滤时间

        void Start()
        {
            // Remembered so that ClearIceState can put throwRoot back after the DOMove flight to
            // the trash can.
            throwRootV3 = throwRoot.localPosition;
            foodPrice = 0;
            tempFoodPrice = 0;
            ToolsTypeIdInit = NowToolsTypeId;
            totalGoBadTime = 0;
            // For example, goBadCdTime {10, 5} gives totalGoBadTime 15.
            for (int i = 0; i < panel.goBadCdTime.Count; i++)
            {
                totalGoBadTime += panel.goBadCdTime[i];
            }
        }

        int indexPos = 0;
        //添加材料
        public void SetAddRawId(string _makeId, string toolsId, string foodId)
        {
            // The slot still carries its initial tool id, meaning it is empty. Old images,
            // countdown bars and any leftover countdown are cleared before the first material is
            // drawn.
            if (NowToolsTypeId == ToolsTypeIdInit)
            {
                for (int i = 0; i < imgList.Count; i++)
                {
                    imgList[i].gameObject.SetActive(false);
                }
                CountDown_goBad_1.SetActive(false);
                CountDown_goBad_2.SetActive(false);
                StopCoroutine("goBading");
            }
            Class_material data = Class_material.Data[_makeId];
            if (imgList[indexPos] != null)
            {
                imgList[indexPos].sprite = panel.LoadSprIcon(data.ResourceName);      //设置组件图片
                // The price is counted only when the slot image exists, but indexPos advances
                // either way.
                foodPrice += data.Price;
                imgList[indexPos].gameObject.SetActive(true);
                imgList[indexPos].SetNativeSize();
            }
            indexPos++;
           
           
            NowToolsTypeId = toolsId;
            nowFoodId = foodId;

            // Food id "304111" picks the first melt clip. Any other food picks the second if it
            // exists; otherwise iceMeltAniName keeps its previous value.
            if (meltAniNameList.Count > 0)
            {
                if (nowFoodId == "304111")
                {
                    iceMeltAniName = meltAniNameList[0];
                }
                else if (meltAniNameList.Count > 1)
                {
                    iceMeltAniName = meltAniNameList[1];
                }
            }

            // The countdown starts once per filling. isGoBad stays true until ClearIceState, so
            // later materials neither reset the timers nor start a second coroutine.
            if (!isGoBad && !string.IsNullOrEmpty(nowFoodId))
            {
                tempGoBadTime.Clear();
                for (int i = 0; i < panel.goBadCdTime.Count; i++)
                {
                    tempGoBadTime.Add(panel.goBadCdTime[i]);
                }
                isGoBad = true;
                CountDown_goBad_Proc_1.fillAmount = 1;
                CountDown_goBad_Proc_2.fillAmount = 1;

                // In rookie mode, or when the panel forbids spoiling, no countdown runs. isGoBad
                // is still set, so the food waits until it is delivered or discarded.
                if (!TSingleBehaviour<RookieManager>.Instance.isRookie && !ForbidGoBad)
                {
                    StartCoroutine("goBading");
                }
            }
        }
      bool ForbidGoBad
        {
            get
            {
                return this.panel.ForbidGoBad;
            }
        }
        //冰块打翻状态
        IEnumerator goBading()
        {
            CountDown_goBad_1.SetActive(true);

            // Phase one counts down in 0.25 s steps. With a 10 s entry that is 40 ticks, and the
            // bar falls 1 → 0.975 → … → 0.
            while (tempGoBadTime[0] != 0)
            {
                yield return new WaitForSeconds(0.25f);
                tempGoBadTime[0] -= 0.25f;
                tempTotalGoBadTime -= 0.25f;
                CountDown_goBad_Proc_1.fillAmount = tempGoBadTime[0] / panel.goBadCdTime[0];
            }
            CountDown_goBad_1.SetActive(false);
            CountDown_goBad_2.SetActive(true);
            // Phase two begins only after entry 0 has reached zero, and drains entry 1 the same
            // way into the second bar.
            while (tempGoBadTime[0] == 0 && tempGoBadTime[1] != 0)
            {
                yield return new WaitForSeconds(0.25f);
                tempGoBadTime[1] -= 0.25f;
                tempTotalGoBadTime -= 0.25f;
                CountDown_goBad_Proc_2.fillAmount = tempGoBadTime[1] / panel.goBadCdTime[1];
            }
            mHaveCd = false;
            CountDown_goBad_1.SetActive(false);
            CountDown_goBad_2.SetActive(false);

            //播放冰淇淋打翻消失动效
            if (iceMeltAniName != null)
            {
                // ClearIceState is delayed by the clip's length so the slot stays visible while
                // the melt animation plays.
                aniClick.Play(iceMeltAniName);
                //延时一小段时间在调用清理冰淇淋状态
                Invoke("ClearIceState", aniClick[iceMeltAniName].length);
            }
            else
            {
                ClearIceState();
            }

            //发送一个打翻冰淇淋的事件
            EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Melt, this.gameObject.transform));

            StopCoroutine("goBading");
        }
        //清理冰淇淋状态
        void ClearIceState()
        {
            // Returns the slot to its empty state. lastIsDownTime is set to now, which keeps
            // Update from acting on a stale time.
            indexPos = 0;
            isGoBad = false;
            mHaveCd = true;
            for (int i = 0; i < imgList.Count; i++)
            {
                imgList[i].gameObject.SetActive(false);
            }
            throwRoot.localPosition = throwRootV3;
            CountDown_goBad_1.SetActive(false);
            CountDown_goBad_2.SetActive(false);

            NowToolsTypeId = ToolsTypeIdInit;
            nowFoodId = string.Empty;
            foodPrice = 0;
            isDown = false;
            lastIsDownTime = Time.time;
            tempTotalGoBadTime = totalGoBadTime;
        }
        //点击事件
        public void ClickLorroVo()
        {

            if (!mHaveCd)
                return;

            if (!string.IsNullOrEmpty(nowFoodId))
            {
                // Second click inside the delay window after a failed delivery: stop the countdown
                // and send the food to the trash.
                if (isDown)
                {
                    //删除操作
                    StopCoroutine("goBading");
                    gotoTrashCan();
                }
                else
                {
                    aniClick.Stop();
                    aniClick.Play("Ani_drink_fangda");
                    // If the current order accepts the food with its summed price, the countdown
                    // stops and the slot empties. Otherwise the discard click is armed.
                    if (panel.giveClientFoodSuccess(nowFoodId, foodPrice))      //加冰淇淋到单子上
                    {
                        StopCoroutine("goBading");
                        ClearIceState();
                    }
                    else     //未添加到
                    {
                        isDown = true;
                        lastIsDownTime = Time.time;
                    }
                }
            }
        }
        //夹冰块
        void gotoTrashCan()
        {
            // Cleared before the flight, so clicks during the 0.3 s tween do nothing.
            nowFoodId = string.Empty;
            
            if (panel.aniTrashCan != null)
            {
                FModBridge.PlayFood2Trach();
                // Flies the contents to the trash can. Without a trash-can animation the slot is
                // simply cleared at once.
                throwRoot.DOMove(panel.aniTrashCan.transform.position, 0.3f)
                    .OnComplete(flyTrashCanComplete);
            }
            else
            {
                ClearIceState();
            }
        }
        //清理完成
        void flyTrashCanComplete()
        {
            // ClearIceState also puts throwRoot back in place before the trash can plays and the
            // discard event is sent.
            ClearIceState();
            panel.aniTrashCan.Play();
            EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Discarded, this.panel.aniTrashCan.transform));
        }
        void Update()
        {
            // The discard window closes once more than delay (0.5 s) has passed since the failed
            // delivery.
            if (isDown)
            {
                if (Time.time - lastIsDownTime > delay)
                {
                    isDown = false;
                }
            }
        }
    }

}
