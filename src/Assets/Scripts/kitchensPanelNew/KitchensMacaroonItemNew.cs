/*
 * Drives one tray slot that takes stacked ingredient layers, shows their sprites, adds up their
 * price, and runs a two-stage melt countdown once a food is assigned. The container script calls
 * SetAddRawId for each layer. The slot tracks the next image index, the tool type it now accepts
 * and the current food id, and the container reads IndexPos, IsSameMacaroon, HaveMakeId and
 * tempTotalGoBadTime to choose a slot. The goBading coroutine counts both stages down in
 * 0.25-second ticks, plays a melt clip, resets through ClearIceState and raises a melt event. A
 * click offers the food to a customer through the panel, and a quick second click throws it into
 * the trash.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.Utils;
using UDCore.UD;

namespace Assets.Scripts.kitchensPanelNew
{
    public class KitchensMacaroonItemNew : MonoBehaviour
    {
        public KitchensPanelNew panel;
        public string                 ToolsTypeId;//某层马卡龙托盘id
        /// <summary>
        /// Tool type taken from the output material in Start. ClearIceState restores NowToolsTypeId
        /// to it, and SetAddRawId treats equality with it as an empty slot.
        /// </summary>
        private string ToolsTypeIdInit;
        public string                 NowToolsTypeId;//某层马卡龙托盘当前的material toolsType                 
        public string                 nowFoodId;//某层马卡龙托盘当前的冰淇淋food
        public List<Image>            imgList=new List<Image>();//某层马卡龙托盘趟叉原料image
        public GameObject             objCupholder;//杯托
        public Image imgCone;
        private Vector3               throwRootV3;//原idea pos
        public Transform              throwRoot;//原料idea跟随物体
        /// <summary>
        /// Remaining seconds per stage, copied from panel.goBadCdTime when a countdown starts;
        /// goBading reads only entries 0 and 1.
        /// </summary>
        private List<float>           tempGoBadTime=new List<float>();
        /// <summary>
        /// Make id of the bottom layer (index 0), compared by IsSameMacaroon so the third layer
        /// only goes on a matching base.
        /// </summary>
        private string                mFirstMakeId;
        public GameObject CountDown_goBad_1;
        public Image                  CountDown_goBad_Proc_1;
        public GameObject CountDown_goBad_2;
        public Image                  CountDown_goBad_Proc_2;

        private bool                  isGoBad;//冰淇淋是否处于融化倒计时中
        public float            totalGoBadTime;
        /// <summary>
        /// Remaining total seconds, lowered on every goBading tick; the container sorts slots by it
        /// in ascending order.
        /// </summary>
        public float            tempTotalGoBadTime;
        private int                   tempFoodPrice;//冰淇淋tempprice，用于重置
        private int                   foodPrice;//冰淇淋价格
        /// <summary>
        /// Double-click window in seconds: Update forgets a first click after this much time, so
        /// only clicks within 0.5 s count as a pair.
        /// </summary>
        private float                 delay = 0.5f;
        //类似双击事件延长时间
        private bool                  isDown = false;//是否已经按下按钮一次

        //点击冰淇淋事件变化间隔时间
        private float                 lastIsDownTime;//上次点击冰淇淋事件时间
        //判断是否有开始溶解时间      true表示可以点击 ,false 表示融化动画播放中 无法被点击
        private bool                  mHaveCd =true;

        //融化动画
        public Animation              aniClick;
        public string                 iceMeltAniName;
/// <summary>
/// GetMeltAniName reads fixed positions 0 to 7, so the list needs at least eight entries for those
/// foods.
/// </summary>
public List<string> meltAniNameList= new List<string>();


        //放置顺序
        private int                   indexPos;


        void Start()
        {
            //通过存档的阶段等级去取脚本中配置的马卡龙托盘的工具id 在阶段字典里面找，把阶段表中对应等级的托盘成品原料id提取出来
            int ToolsLevel = panel.GetToolTypeLv(ToolsTypeId.TrimEnd());
            string matId="";	//获得马卡龙托盘的成品id
            Class_tools tempTools = GameDataManager.Instance.getToolsData(ToolsTypeId, ToolsLevel);
            if(tempTools != null)
            {
                if(imgCone != null)
                {
                    imgCone.sprite = panel.LoadSprIcon(tempTools.ResourceName);
                }
                matId = tempTools.OutputMaterialID;
            }
            // Starts the slot with no recorded layers.
            NowMakeIdList.Clear();
            throwRootV3 = throwRoot.localPosition;
            Class_material thisMaterial = Class_material.Data[matId];
            // The tray's own base price is added and kept in tempFoodPrice so ClearIceState can
            // return to it after each item.
            foodPrice += thisMaterial.Price;
            tempFoodPrice = foodPrice;
            NowToolsTypeId = thisMaterial.MaterialTypeLv;
            ToolsTypeIdInit = NowToolsTypeId;
            nowFoodId = thisMaterial.Food;
            totalGoBadTime = 0.0f;
            // Total melt time is the sum of all configured stages; for example, stages of 10 and 5
            // seconds give 15.
            for (int i = 0; i < panel.goBadCdTime.Count; i++)
            {
                totalGoBadTime += panel.goBadCdTime[i];
            }
        }

        /// <summary>
        /// Adds one layer: shows the ingredient sprite at the next image, adds its price, records
        /// the make id and advances indexPos. It then switches the slot to the given tool type and
        /// food id and, for a real food, may start the melt countdown.
        /// </summary>
        public void SetAddRawId(string _makeId,string toolsId,string foodId)
        {
            // No layer has been added since the last reset, so stale images and countdown bars are
            // hidden and any countdown left running is stopped.
            if (NowToolsTypeId == ToolsTypeIdInit)
            {
                for(int i=0;i<imgList.Count;i++)
                    imgList[i].gameObject.SetActive(false);
                if(CountDown_goBad_1!=null)
                    CountDown_goBad_1.SetActive(false);
                if(CountDown_goBad_2!=null)
                    CountDown_goBad_2.SetActive(false);
                StopCoroutine("goBading");
            } 
            Class_material thisMaterial=Class_material.Data[_makeId];
            if (imgList[indexPos] != null)
            {	
                // The bottom layer uses the "_c" sprite variant and is remembered for
                // IsSameMacaroon.
                if(indexPos==0)
                {
                    mFirstMakeId=_makeId;
                    imgList[indexPos].sprite=panel.LoadSprIcon(thisMaterial.ResourceName+"_c");
                }
                else
                {
                    imgList[indexPos].sprite = panel.LoadSprIcon(thisMaterial.ResourceName);
                }
                foodPrice += thisMaterial.Price;
                imgList[indexPos].gameObject.SetActive(true);//显示当前idea的图片（隐藏上一个idea图片）
                imgList[indexPos].SetNativeSize();
            }
            // A repeated make id is stored once; HaveMakeId queries this list.
            if(!NowMakeIdList.Contains(_makeId))
            {
                NowMakeIdList.Add(_makeId);
            }
                
            indexPos++;
            NowToolsTypeId = toolsId;//设置成品原料对应的工具id （Class_material中对应FrontType） 
            nowFoodId = foodId;//基础冰淇淋id
            // Without countdown bars, or when the food id is "0", the cone is shown but no
            // countdown starts.
            if ((CountDown_goBad_1 == null &&CountDown_goBad_2==null) || foodId == "0")
            {
                if (objCupholder != null)
                {
                    objCupholder.SetActive(false);
                    imgCone.gameObject.SetActive(true);
                }
                return;
            }
            iceMeltAniName = GetMeltAniName(nowFoodId);
            // A countdown that is already running is not restarted; otherwise the stage times are
            // refilled from the panel and both bars are set full.
            if (!isGoBad && foodId != "0")
            {
                tempGoBadTime.Clear();
                for (int i = 0; i < panel.goBadCdTime.Count; i++)
                {
                    tempGoBadTime.Add(panel.goBadCdTime[i]);
                }
                tempTotalGoBadTime = totalGoBadTime;
                CountDown_goBad_Proc_1.fillAmount = 1;
                CountDown_goBad_Proc_2.fillAmount = 1;
                if (objCupholder != null)
                {
                    objCupholder.SetActive(false);
                    imgCone.gameObject.SetActive(true);
                }
                if (!string.IsNullOrEmpty(iceMeltAniName))
                {
                    // Outside the tutorial the countdown starts unless the panel forbids melting.
                    // In the tutorial at level 5 it waits for RookieClearing, and it unsubscribes
                    // first so the handler is never added twice.
                    if (!RookieManager.Instance.isRookie)
                    {
                        if(!ForbidGoBad)
                            StartCoroutine("goBading");
                    }
                    else if (RookieManager.Instance.isRookie && panel.levelId == 5)
                    {
                        RookieManager.Instance.RookieClearing-=StartGoBad;
                        RookieManager.Instance.RookieClearing+=StartGoBad;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a food id to its melt clip by fixed list position. Unknown ids give an empty name,
        /// and SetAddRawId then starts no countdown.
        /// </summary>
        string GetMeltAniName(string foodId)
        {
            string aniName="";
            switch (foodId)
            {
                case "92":
                    aniName = meltAniNameList[2];
                    break;
                case "93":
                    aniName = meltAniNameList[3];
                    break;
                case "95":
                    aniName = meltAniNameList[6];
                    break;
                case "96":
                    aniName = meltAniNameList[7];
                    break;
                case "309011":
                    aniName = meltAniNameList[0];
                    break;
                case "309012":
                    aniName = meltAniNameList[1];
                    break;
                case "309021":
                    aniName = meltAniNameList[4];
                    break;
                case "309022":
                    aniName = meltAniNameList[5];
                    break;
            }
            return aniName;
        }

        /// <summary>
        /// Starts the countdown when the tutorial clears, then removes itself so it runs only once
        /// per subscription.
        /// </summary>
        void StartGoBad()
        {
            if (!ForbidGoBad)
                StartCoroutine("goBading");
            RookieManager.Instance.RookieClearing -= StartGoBad;
        }

        /// <summary>
        /// Unsubscribes so the tutorial manager keeps no handler pointing at a destroyed slot.
        /// </summary>
        void OnDestroy()
        {
            RookieManager.Instance.RookieClearing -= StartGoBad;
        }

        /// <summary>
        /// 在马卡龙托盘物体上面加倒计时，当放完所有物体后，必进入倒计时，融化播放动画
        /// </summary>
        IEnumerator goBading()
        {
            // Stage one counts entry 0 down in 0.25 s ticks and the bar shows the fraction left;
            // for example, 7.5 of 10 s gives a fill of 0.75.
            isGoBad = true;
            CountDown_goBad_1.SetActive(true);
            while (tempGoBadTime[0] != 0)
            {
                yield return new WaitForSeconds(0.25f);
                tempGoBadTime[0] -= 0.25f;
                tempTotalGoBadTime -= 0.25f;
                CountDown_goBad_Proc_1.fillAmount = tempGoBadTime[0]/panel.goBadCdTime[0];

            }
            // Stage two counts entry 1 down the same way on the second bar.
            CountDown_goBad_1.SetActive(false);
            CountDown_goBad_2.SetActive(true);
            while (tempGoBadTime[0] == 0 && tempGoBadTime[1] != 0)
            {
                yield return new WaitForSeconds(0.25f);
                tempGoBadTime[1] -= 0.25f;
                tempTotalGoBadTime -= 0.25f;
                CountDown_goBad_Proc_2.fillAmount = tempGoBadTime[1]/panel.goBadCdTime[1];

            }
            // While this flag is false, ClickLorroVo ignores clicks; only ClearIceState sets it
            // back to true.
            mHaveCd= false;
            if (CountDown_goBad_1!=null)
            {
                CountDown_goBad_1.SetActive(false);
            }
            if (CountDown_goBad_2)
            {
                CountDown_goBad_2.SetActive(false);
            }
            // With a clip name, the reset waits the clip's full length; the melt event is raised
            // in either case.
            if (iceMeltAniName!="")
            {
                aniClick.Play(iceMeltAniName);
                yield return new WaitForSeconds(aniClick[iceMeltAniName].length);
                ClearIceState();
            }
            EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Melt, gameObject.transform));
            StopCoroutine("goBading");
        }
        /// <summary>
        /// Returns the slot to its empty tray state: layer index, tool type, food id, price, click
        /// state and remaining time go back to their starting values, and the thrown object goes
        /// back to its original position.
        /// </summary>
        private void ClearIceState()
        {
            indexPos = 0;
            isGoBad = false;
            RookieManager.Instance.RookieClearing -= StartGoBad;
            mHaveCd = true;
            if (objCupholder != null)
            {
                objCupholder.SetActive(true);
                imgCone.gameObject.SetActive(false);
            }
            for (int i = 0; i < imgList.Count; i++)
                imgList[i].gameObject.SetActive(false);
            throwRoot.localPosition = throwRootV3;
            if (CountDown_goBad_1!=null)
            {
                CountDown_goBad_1.SetActive(false);
            }
            if (CountDown_goBad_2)
            {
                CountDown_goBad_2.SetActive(false);
            }
            NowMakeIdList.Clear();
            NowToolsTypeId = ToolsTypeIdInit;
            nowFoodId = string.Empty;
            foodPrice = tempFoodPrice;
            isDown = false;
            mFirstMakeId = string.Empty;
            lastIsDownTime = UnityEngine.Time.time;
            tempTotalGoBadTime = totalGoBadTime;
        }

        //点击冰淇淋，给客人或者扔到垃圾桶
        public void ClickLorroVo()
        {
            // Clicks are ignored while the melt clip plays.
            if (!mHaveCd)
            {
                return;
            }
            // An empty food id means there is no item, so the click does nothing.
            if (!string.IsNullOrEmpty(nowFoodId))
            {
                int foodId = int.Parse(nowFoodId);
                if (foodId != 0 || (foodId > 0 && foodId <= 1000))
                {
                    // isDown is still set only if the earlier click fell within the delay window,
                    // so this second click discards the item.
                    if (isDown)//两次点击后  冰淇淋扔到垃圾桶
                    {
                        StopCoroutine("goBading");						//停止开始溶解计时任务
                        if (objCupholder != null)
                        {
                            objCupholder.SetActive(true);				//显示纸杯托
                        }
                        gotoTrashCan();								//扔到垃圾桶逻辑
                        return;
                    }

                    // The first click plays the pop animation and offers the food with its summed
                    // price to the panel; on success the slot resets at once.
                    aniClick.Stop();
                    aniClick.Play("Ani_public_fangda");
                    if (panel.giveClientFoodSuccess(nowFoodId, foodPrice))					//给客人冰淇淋
                    {
                        EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, this.gameObject.transform.position));  //发送事件
                        StopCoroutine("goBading");
                        ClearIceState();
                        return;
                    }

                    // No customer took it, so the click is recorded and a quick second click sends
                    // the item to the trash.
                    isDown = true;													//标记冰淇淋被点击一次
                    lastIsDownTime = UnityEngine.Time.time; 								//记录下第一次点击时间，为之后比较是否点击2次
                }
            }
        }

        /// <summary>
        /// 冰淇淋一点击 然后会放到垃圾桶中
        /// </summary>
        private void gotoTrashCan()
        {
            // Clearing the food id first makes further clicks do nothing while the item is on its
            // way to the trash.
            nowFoodId = string.Empty;
            if (panel.aniTrashCan != null)
            {
                FModBridge.PlayFood2Trach();
                // The reset happens in the tween's completion callback; without a trash-can
                // animation, it happens at once.
                throwRoot.DOMove(panel.aniTrashCan.transform.position, 0.3f).OnComplete(flyTrashCanComplete);//冰淇淋移动到垃圾桶
            }
            else
            {
                ClearIceState();
            }
        }

        /// <summary>
        /// Runs when the move to the trash finishes: resets the slot, plays the trash-can animation
        /// and raises the discard event.
        /// </summary>
        private void flyTrashCanComplete()
        {
            ClearIceState();                            //重置，方面新冰淇淋制作
            panel.aniTrashCan.Play();                   //播放垃圾桶动画
            EventMgr.Instance.DispatchEvent<Transform>(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Discarded, panel.aniTrashCan.transform));
        }

        /// <summary>
        /// True when this make id was added since the last reset.
        /// </summary>
        public bool HaveMakeId(string makeId)
        {
            bool ret = false;
            if (NowMakeIdList.Contains(makeId))
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Make ids added since the last reset, with no duplicates; Start and ClearIceState clear
        /// it.
        /// </summary>
        public List<string> NowMakeIdList = new List<string>();

        /// <summary>
        /// Number of layers placed; the container uses it to cap a slot at three layers and to
        /// require a matching base for the third.
        /// </summary>
        public int IndexPos
        {
            get { return indexPos; }
        }

        /// <summary>
        /// True when the bottom layer's make id equals the given one; the container checks this
        /// before placing a third layer.
        /// </summary>
        public bool IsSameMacaroon(string makeId)
        {
            bool ret = false;
            if (mFirstMakeId == makeId)
            {
                ret = true;
            }

            return ret;
        }

        //点击一次后超过间隔时间没有再点击，则认为没被点击
        void Update()
        {
            // For example, a first click at 10.0 s is forgotten once the time passes 10.5 s.
            if (isDown && UnityEngine.Time.time-lastIsDownTime>delay)
            {
                isDown = false;
            }
        }

        /// <summary>
        /// Reads the panel's switch on every access, so a change on the panel applies the next time
        /// a countdown would start.
        /// </summary>
        private bool ForbidGoBad
        {
            get
            {
                return panel.ForbidGoBad;
            }
        }
    }
}
