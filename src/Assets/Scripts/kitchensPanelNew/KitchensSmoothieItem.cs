//厨房冰淇淋罐槽脚本
namespace Assets.Scripts.kitchensPanelNew
{

    using Assets.Scripts.Event;
    using Assets.Scripts.FrameWork.Managers;
    using DG.Tweening;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UDCore.UD.Unity;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// 制作冰淇淋脚本(冰淇淋铲子)
    /// </summary>
    public class KitchensSmoothieItem : MonoBehaviour
    {

        /// <summary>
        /// Panel that supplies the global making-time override (KitchensMakingTime) and the
        /// ForbidGoBad switch.
        /// </summary>
        public kitchensPanel.KitchensPanelNew panel;
        /// <summary>
        /// Receives the finished output material when a ready item is clicked, and reports back
        /// through AddMaterialSuccess.
        /// </summary>
        public LorroVo.KitchensLorroVoNew iceCreateNew;
        /// <summary>
        /// Parallel to OutputMaterialIDArr: the accepted id at index i produces the output id at
        /// index i.
        /// </summary>
        List<string> PlaceMaterialID = new List<string>();                    //放置材料id
        string[] OutputMaterialIDArr;
        string OutputMaterialID;                    //输出材料id
        /// <summary>
        /// Stays -1 until the first accepted AddIceCube, and ClickSmoothieItem ignores clicks until
        /// then. _indexId / 3 selects the animation, so index 4 uses aniIclLollyList[1].
        /// </summary>
        int _indexId = -1;                          //当前材料索引
        int grade;                                  //制作等级
        /// <summary>
        /// The flags follow the cycle: isWork while making, isOK when ready, isBad after the melt
        /// countdown, and isMelt while the melt clip runs.
        /// </summary>
        public bool isWork;
        private bool isOK;
        private bool isBad;
        private bool isMelt;

        /// <summary>
        /// First bar shows making progress and second bar shows the time left before the item goes
        /// bad.
        /// </summary>
        public GameObject objCountDown_1;               //制作倒计时界面绘制
        public Image imgProc_1;
        public GameObject objCountDown_2;               //受不了倒计时界面绘制
        public Image imgProc_2;

        /// <summary>
        /// Per-tool making time from InitMsg. It is used only when PartyMakingTime is not positive.
        /// </summary>
        private float mCreateTime;                 //冰块成熟时间
        private float tempCreateTime;
        private int meltTime;                      //冰块融化时间
        private float tempMeltTime;

        public Animation aniShuang;     //冰淇淋爽爽动画
        public bool isShuang;
        public Animation aniShake;       //冰块冒烟摇晃动画
        public GameObject objAniIce;     //里面的牌匾图标
        public List<Animation> aniIclLollyList = new List<Animation>();      //冰淇淋动画
        public Animation aniChocolate;   //融化动画

        //音效
        public string soundCreateName;           //制作音效
        public string soundCompleteName;         //完成音效
        public string soundClickName;            //点击交付
        public string PopsWellSound;            //可删除声音

        /// <summary>
        /// Must run before AddIceCube so the lookup lists exist. Both config strings are
        /// ';'-separated, so "a;b" becomes ["a", "b"].
        /// </summary>
        public void InitMsg(Class_tools tool)
        {
            this.PlaceMaterialID = new List<string>(tool.PlaceMaterialID.Split(';'));
            this.OutputMaterialIDArr = tool.OutputMaterialID.Split(';');
            this.mCreateTime = tool.MakingTime;
        }

        /// <summary>
        /// Ids not in PlaceMaterialID are ignored. An accepted id resets every state flag and
        /// starts the making coroutine.
        /// </summary>
        public void AddIceCube(string placematerialID)
        {
            if (this.PlaceMaterialID.Contains(placematerialID))
            {
                this._indexId = this.PlaceMaterialID.IndexOf(placematerialID);
                this.OutputMaterialID = this.OutputMaterialIDArr[_indexId];

                isWork = false;
                isOK = false;
                isBad = false;
                isMelt = false;
                StartCoroutine("StartCreatSmoothie");
            }
        }
        //制作奶昔
        IEnumerator StartCreatSmoothie()
        {
            isWork = true;

            // With a positive panel override, making waits a fixed time with no looped sound and
            // no progress bar.
            if (this.PartyMakingTime == 0)
            {
                if (!string.IsNullOrEmpty(soundCreateName))
                {
                    TSingleBehaviour<FmodManager>.Instance.PlayAudioLoop(soundCreateName);
                }
                imgProc_1.fillAmount = 0;
                objCountDown_1.SetActive(true);
            }
            tempCreateTime = 0;
            // Waits one frame before the animations start.
            yield return 1;

            if (aniShake != null)
            {
                aniShake.Stop();
                objAniIce.SetActive(true);
                aniShake.Play("Ani_fx_bingkuai_001");

                if (this.PartyMakingTime > 0)
                {
                    // The speed stretches the clip over the whole making time. A 2 s clip with an
                    // 8 s making time plays at speed 0.25; the same rule is used for each
                    // animation below.
                    aniShake["Ani_fx_bingkuai_001"].speed = aniShake["Ani_fx_bingkuai_001"].clip.length / this.PartyMakingTime;
                }
                else
                {
                    aniShake["Ani_fx_bingkuai_001"].speed = aniShake["Ani_fx_bingkuai_001"].clip.length / mCreateTime;
                }
            }
            if (aniShuang != null)
            {
                aniShuang.Stop();
                objAniIce.SetActive(true);
                aniShuang.Play("Ani_fx_4_xigua_shuang_1");

                if (this.PartyMakingTime > 0)
                {
                    aniShuang["Ani_fx_4_xigua_shuang_1"].speed = aniShuang["Ani_fx_4_xigua_shuang_1"].clip.length / this.PartyMakingTime;
                }
                else
                {
                    aniShuang["Ani_fx_4_xigua_shuang_1"].speed = aniShuang["Ani_fx_4_xigua_shuang_1"].clip.length / mCreateTime;
                }
            }
            if (aniChocolate != null)
            {
                aniChocolate.gameObject.SetActive(true);
                aniChocolate.Stop();
                aniChocolate.Play("fx_kt_chocolate_star");

                if (this.PartyMakingTime > 0)
                {
                    aniChocolate["fx_kt_chocolate_star"].speed = aniChocolate["fx_kt_chocolate_star"].clip.length / this.PartyMakingTime;
                }
                else
                {
                    aniChocolate["fx_kt_chocolate_star"].speed = aniChocolate["fx_kt_chocolate_star"].clip.length / mCreateTime;
                }
            }
            // One lolly animation serves each group of three material indices.
            if (aniIclLollyList.Count > 0)
            {
                aniIclLollyList[_indexId / 3].gameObject.SetActive(true);
                aniIclLollyList[_indexId / 3].Stop();
                aniIclLollyList[_indexId / 3].Play("Ani_bingkuai_dong_1");

                if (this.PartyMakingTime > 0)
                {
                    aniIclLollyList[_indexId / 3]["Ani_bingkuai_dong_1"].speed = aniIclLollyList[_indexId / 3]["Ani_bingkuai_dong_1"].clip.length / this.PartyMakingTime;
                }
                else
                {
                    aniIclLollyList[_indexId / 3]["Ani_bingkuai_dong_1"].speed = aniIclLollyList[_indexId / 3]["Ani_bingkuai_dong_1"].clip.length / mCreateTime;
                }
            }

            if (this.PartyMakingTime > 0)
            {
                yield return new WaitForSeconds(this.PartyMakingTime);
            }
            else
            {
                // Fills the bar frame by frame. With mCreateTime 5, the bar reads 0.5 after 2.5 s.
                while (tempCreateTime <= mCreateTime)
                {
                    yield return null;
                    tempCreateTime += Time.deltaTime;
                    imgProc_1.fillAmount = tempCreateTime / mCreateTime;
                }
                if (!string.IsNullOrEmpty(soundCreateName))
                {
                    TSingleBehaviour<FmodManager>.Instance.StopAudioLoop(soundCreateName);
                }
                objCountDown_1.SetActive(false);

                if (!string.IsNullOrEmpty(soundCreateName))
                {
                    TSingleBehaviour<FmodManager>.Instance.StopAudioLoop(soundCreateName);
                }
            }

            // From here a click delivers the item instead of doing nothing.
            isOK = true;
            //制作完成冰块UI
            if (aniShake != null)
            {
                aniShake.Stop();
                aniShake.Play("Ani_fx_bingkuai_002");
            }
            if (aniShuang)
            {
                aniShuang.Stop();
                aniShuang.Play("Ani_fx_4_xigua_shuang_2");
            }
            if (aniIclLollyList.Count > 0)
            {
                aniIclLollyList[_indexId / 3].Stop();
                aniIclLollyList[_indexId / 3].Play("Ani_bingkuai_dong_2");
            }
            // In rookie mode there is no completion sound and no melt countdown, so the item stays
            // ready until clicked.
            if (!TSingleBehaviour<RookieManager>.Instance.isRookie)
            {
                //播放完成成功音效
                if (soundCompleteName != "")
                {
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(soundCompleteName);
                }

                // Items marked isShuang, or a panel with ForbidGoBad set, never start the melt
                // countdown.
                if (!isShuang && !ForbidGoBad)
                {
                    StartCoroutine("GoBadSmoothie");
                }
            }
        }
        //打翻冰块
        IEnumerator GoBadSmoothie()
        {
            // The melt time belongs to the output material chosen in AddIceCube.
            meltTime = Class_material.Data[OutputMaterialID].MeltTime;
            yield return 1;
            //制作完成受不了倒计时
            imgProc_2.fillAmount = 1;
            objCountDown_2.SetActive(true);
            tempMeltTime = meltTime;
            // Drains from meltTime to just below zero. With meltTime 4, the bar reads 0.5 after 2
            // s.
            while (tempMeltTime >= 0)
            {
                yield return null;
                tempMeltTime -= Time.deltaTime;
                imgProc_2.fillAmount = tempMeltTime / meltTime;
            }
            objCountDown_2.SetActive(false);

            //冒烟冰块
            if (aniShake != null)
            {
                aniShake.Stop();
                aniShake.Play("Ani_fx_bingkuai_003");
            }
            if (aniIclLollyList.Count > 0)
            {
                aniIclLollyList[_indexId / 3].Stop();
                aniIclLollyList[_indexId / 3].Play("Ani_bingkuai_dong_3");
            }

            //融化状态
            isOK = false;
            isBad = true;
            // Only items with aniChocolate melt away on their own, by resetting after the melt
            // clip ends. Others stay bad until clicked.
            if (aniChocolate != null)
            {
                isMelt = true;
                aniChocolate.Stop();
                aniChocolate.Play("Ani_kt1_ronghua_002");
                yield return new WaitForSeconds(aniChocolate["Ani_kt1_ronghua_002"].length);
                ClearSmoothState();
            }
        }
        //清理工作
        void ClearSmoothState()
        {
            // Stops every coroutine on this component, including the GoBadSmoothie that called it.
            // _indexId is kept.
            StopAllCoroutines();
            isWork = false;
            isOK = false;
            isBad = false;
            isMelt = false;

            objCountDown_1.SetActive(false);
            objCountDown_2.SetActive(false);

            if (aniShake != null)
            {
                aniShake.Stop();
                objAniIce.SetActive(false);
            }
            if (aniIclLollyList.Count > 0)
            {
                aniIclLollyList[_indexId / 3].Stop();
                aniIclLollyList[_indexId / 3].gameObject.SetActive(false);
            }
            if (objAniIce != null)
            {
                objAniIce.SetActive(false);
            }
        }
        //点击机体
        public void ClickSmoothieItem()
        {
            if (_indexId == -1)
                return;

            // A ready item is offered to iceCreateNew, and the reset happens only if
            // AddMaterialSuccess reports success.
            if (isOK)
            {
                //播放制作成功音效
                if (!string.IsNullOrEmpty(PopsWellSound))
                {
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(PopsWellSound);
                }

                if (aniChocolate != null)
                {
                    aniChocolate.Stop();
                    aniChocolate.Play("Ani_shaozi_wa_touch");
                }
               
                //抓冰淇淋成功
                iceCreateNew.AddMaterial(OutputMaterialID, AddMaterialSuccess);

            }
            else if (isBad && !isMelt)
            {
                isWork = false;
                objCountDown_2.SetActive(false);
                if (aniShake != null)
                {
                    aniShake.Stop();
                    objAniIce.SetActive(false);
                }
                if (aniIclLollyList.Count > 0)
                {
                    aniIclLollyList[_indexId / 3].Stop();
                    aniIclLollyList[_indexId / 3].gameObject.SetActive(false);
                }
            }
        }
        //抓冰淇淋
        void AddMaterialSuccess(bool isSuccess)
        {
            // On success the component fires the discard event and the click sound, then resets
            // the item, hides aniChocolate, and fires a click effect at its position.
            if (isSuccess)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Discarded, this.gameObject.transform));
                if (soundClickName != "")
                {
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(soundClickName);
                }
                StopAllCoroutines();
                isWork = false;
                isOK = false;
                isBad = false;
                isMelt = false;

                objCountDown_1.SetActive(false);
                objCountDown_2.SetActive(false);

                if (aniShake != null)
                {
                    aniShake.Stop();
                    objAniIce.SetActive(false);
                }
                if (aniIclLollyList.Count > 0)
                {
                    aniIclLollyList[_indexId / 3].Stop();
                    aniIclLollyList[_indexId / 3].gameObject.SetActive(false);
                }
                if (objAniIce != null)
                {
                    objAniIce.SetActive(false);
                }
                if (aniChocolate != null)
                {
                    aniChocolate.Stop();
                    aniChocolate.gameObject.SetActive(false);
                }
                EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, this.gameObject.transform.position));
            }
        }

      /// <summary>
      /// Panel-wide making time. When positive it replaces mCreateTime for both the wait and the
      /// animation speed.
      /// </summary>
      float PartyMakingTime
        {
            get
            {
                return this.panel.KitchensMakingTime;
            }
        }
        bool ForbidGoBad
        {
            get
            {
                return this.panel.ForbidGoBad;
            }
        }
    }

}
