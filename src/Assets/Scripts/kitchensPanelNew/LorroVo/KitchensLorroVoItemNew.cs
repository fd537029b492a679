/*
 * Runs one kitchen station slot that stacks made materials into image slots, adds up their price
 * and hands the result to a customer through the panel. Start reads the station's tool and output
 * material to set the base price, the reset marker and the total spoil time. SetAddRawId then
 * fills slots one at a time, may work out a special food id, and starts the two-stage spoil
 * coroutine. A click either delivers the food through panel.giveClientFoodSuccess or, within half
 * a second of a rejected delivery, tweens it into the trash can. Delivery, discard and spoiling
 * all end in ClearIceState, which puts the station back into its empty state.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.UI.Component.Effect;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.kitchensPanelNew.LorroVo
{
    public class KitchensLorroVoItemNew : MonoBehaviour
    {
        public KitchensPanelNew panel;
        public string ToolsTypeId;
        /// <summary>
        /// Snapshot of NowToolsTypeId taken in Start and restored by ClearIceState; SetAddRawId
        /// treats NowToolsTypeId equal to it as an empty station and clears leftover visuals before
        /// adding.
        /// </summary>
        private string ToolsTypeIdInit;      
        public string NowToolsTypeId;
        public string nowFoodId;

        /// <summary>
        /// Food id used in place of nowFoodId at delivery unless it is "0"; SetAddRawId sets it,
        /// and Start and ClearIceState reset it to "0".
        /// </summary>
        private string specialFoodId;

        public List<RawImage> imgList = new List<RawImage>();
        public GameObject objCupholder;
        public GameObject objCupholder_1;
        public GameObject objPlate;
        public Image imgCone;

        public GameObject DragObj;
        private Vector3 throwRootV3;
        public Transform throwRoot;

        private Vector3 dragRootV3;
        public Transform DragRoot;

        public GameObject CountDown_goBad_1;
        public Image CountDown_goBad_Proc_1;

        public GameObject CountDown_goBad_2;
        public Image CountDown_goBad_Proc_2;

        /// <summary>
        /// Seconds left in each spoil stage, copied from panel.goBadCdTime when a countdown begins;
        /// goBading reads only entries 0 and 1.
        /// </summary>
        private List<float> tempGoBadTime = new List<float>();

        private bool isGoBad = false;
        /// <summary>
        /// Sum of all panel.goBadCdTime entries, computed in Start; tempTotalGoBadTime counts down
        /// from this value while goBading runs.
        /// </summary>
        public float totalGoBadTime;
        public float tempTotalGoBadTime;
        /// <summary>
        /// Seconds after a rejected delivery during which another click discards the food instead
        /// of retrying; Update clears isDown once this passes.
        /// </summary>
        private float delay = 0.5f; //延迟标识状态监测

        /// <summary>
        /// Baseline that ClearIceState copies back into foodPrice: the output material's price from
        /// Start, or the summed material prices from SetInitFood.
        /// </summary>
        private int tempFoodPrice;
        private int foodPrice;
        public int FoodPrice => foodPrice;

        public Animation MakeAnimation;
        public string CloseMakeAniName;
        public List<string> MaterialAniNames;

        /// <summary>
        /// Set when the panel rejects a delivery; while it is set, the next click sends the food to
        /// the trash can.
        /// </summary>
        private bool isDown;
        private float lastIsDownTime;

        public Animation aniClick;
        public string aniClickName;
        public string iceMeltAniName;
        public List<string> meltAniNameList = new List<string>();

        /// <summary>
        /// False from the end of the spoil countdown until ClearIceState, so clicks are ignored
        /// while the melt animation plays.
        /// </summary>
        private bool mHaveCd = true;
        public bool HaveCd => mHaveCd;

        public List<string> NowMakeIdList = new List<string>();

        /// <summary>
        /// Next imgList slot for SetAddRawId; ClearIceState sets it to 0 and SetInitFood sets it to
        /// imgList.Count so the station reads as full.
        /// </summary>
        private int indexPos;

        public bool IsFull
        {
            get
            {
                bool tRes = false;
                // With four slots, this turns true after the fourth SetAddRawId call.
                if (indexPos >= imgList.Count)
                {
                    tRes = true;
                }

                return tRes;
            }
        }

        public string newTabAnimName;
        public string newTabEffect;
        private TemplateEffectCachePlay effectPlay;

        private void Start()
        {
            effectPlay = GetComponent<TemplateEffectCachePlay>();

            // The tool level picks which tools row, and through it which cone sprite and output
            // material, this station uses.
            int toolLv = panel.GetToolTypeLv(ToolsTypeId.TrimEnd());
            string outputMaterialID = "";
            Class_tools toolData = TSingleBehaviour<GameDataManager>.Instance.getToolsData(ToolsTypeId, toolLv);
            if (toolData != null)
            {
                {
                    if (imgCone != null)
                    {
                        imgCone.sprite = panel.LoadSprIcon(toolData.ResourceName);
                    }
                }
                outputMaterialID = toolData.OutputMaterialID;
            }

            NowMakeIdList.Clear();

            throwRootV3 = throwRoot.localPosition;
            if (DragRoot != null)
            {
                dragRootV3 = DragRoot.localPosition;
            }

            // The output material supplies the base price, the reset marker for NowToolsTypeId and
            // the starting food id.
            Class_material materialData = Class_material.Data[outputMaterialID];
            // foodPrice starts at 0 on a fresh component, so after this it equals the material
            // price.
            foodPrice += materialData.Price;
            tempFoodPrice = foodPrice;
            NowToolsTypeId = materialData.MaterialTypeLv;
            ToolsTypeIdInit = NowToolsTypeId;
            nowFoodId = materialData.Food;

            totalGoBadTime = 0;
            specialFoodId = "0";
            // For example, goBadCdTime of [10, 5] gives totalGoBadTime 15.
            for (int i = 0; i < panel.goBadCdTime.Count; i++)
            {
                totalGoBadTime += panel.goBadCdTime[i];
            }

            panel.initFood.Add(gameObject);
        }

        /// <summary>
        /// Shows a whole food at once: each id in the food's ';'-separated Material list is
        /// resolved at its tool's current level and shown in the slot with the same index, so the
        /// list must not be longer than imgList. The price becomes the sum of the resolved
        /// materials.
        /// </summary>
        public void SetInitFood(string foodID)
        {
            nowFoodId = foodID;
            for (int i = 0; i < imgList.Count; i++)
            {
                imgList[i].gameObject.SetActive(false);
            }
            string[] foodMaterialIds = Class_food.Data[foodID].Material.Split(';');
            foodPrice = 0;
            // Setting indexPos to the slot count makes IsFull true. Clearing NowToolsTypeId stops
            // SetAddRawId from treating the station as empty.
            indexPos = imgList.Count;
            NowToolsTypeId = string.Empty;
            for (int i = 0; i < foodMaterialIds.Length; i++)
            {
                int toolLv = panel.GetToolTypeLv(Class_material.Data[foodMaterialIds[i]].ToolsType);
                Class_material materialData = TSingleBehaviour<GameDataManager>.Instance.getMaterialData(Class_material.Data[foodMaterialIds[i]].MaterialTypeLv, toolLv);
                if (materialData != null)
                {
                    imgList[i].gameObject.SetActive(true);
                    imgList[i].texture = panel.LoadTextureIcon(materialData.ResourceName);
                    imgList[i].SetNativeSize();
                    foodPrice += materialData.Price;
                    tempFoodPrice = foodPrice;
                }
                else
                {
                    Debug.LogError("顾客需求无法显示，material中没有找到对应的配置！" + "MaterialTypeLv = " + Class_material.Data[foodMaterialIds[i]].MaterialTypeLv + ", toolsLv = " + toolLv);
                }
            }

            // Only unlocked tools whose config has IsShowAnimation set wait for ReadyStart to arm
            // the unlock animation.
            if (panel.CheckUnlock(ToolsTypeId) && Class_tools.Data[ToolsTypeId].IsShowAnimation == 1)
            {
                EventMgr.Instance.AddEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
            }
        }

        /// <summary>
        /// One-shot handler: it removes itself and listens for the unlock effect only if the panel
        /// says this tool's animation has not played.
        /// </summary>
        private void OnReadyStart(CoreEvent<bool> e)
        {
            if (!panel.CheckToolsPlayed(ToolsTypeId))
            {
                EventMgr.Instance.AddEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }

        private void OnDestroy()
        {
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
            RookieManager.Instance.RookieClearing -= StartGoBad;
        }

        /// <summary>
        /// Adds one made material to slot indexPos, adds its price, plays that slot's animation,
        /// works out any special food id, then starts the spoil countdown if the food can spoil.
        /// indexPos must be below imgList.Count, so callers need IsFull to be false.
        /// </summary>
        public void SetAddRawId(string _makeId, string toolsId, string foodId)
        {
            if (NowToolsTypeId == ToolsTypeIdInit)
            {
                for (int i = 0; i < imgList.Count; i++)
                {
                    imgList[i].gameObject.SetActive(false);
                }
                if (CountDown_goBad_1 != null)
                {
                    CountDown_goBad_1.SetActive(false);
                }
                if (CountDown_goBad_2 != null)
                {
                    CountDown_goBad_2.SetActive(false);
                }
               
                // The string-based stop matches the string-based StartCoroutine calls; in Unity a
                // stop by name only ends coroutines started by name.
                StopCoroutine("goBading");
            }

            if (DragObj != null)
            {
                DragObj.SetActive(true);
            }

            Class_material tMaterial = panel.GetRealMaterialByID(_makeId);

            if (imgList[indexPos] != null)
            {
                imgList[indexPos].texture = panel.LoadTextureIcon(tMaterial.ResourceName);
                foodPrice += tMaterial.Price;
                imgList[indexPos].gameObject.SetActive(true);
                imgList[indexPos].SetNativeSize();
            }

            if (MakeAnimation != null && indexPos < MaterialAniNames.Count)
            {
                MakeAnimation.gameObject.SetActive(true);
                MakeAnimation.Stop();
                if (MaterialAniNames[indexPos] != null)
                {
                    string aniName = MaterialAniNames[indexPos];
                    MakeAnimation.Play(aniName);
                }
            }

            // Each make id is recorded once; HaveMakeId reads this list.
            if (!NowMakeIdList.Contains(_makeId))
            {
                NowMakeIdList.Add(_makeId);
            }

            //点击冰激淋出来的特殊现象
            indexPos++;
            // Runs only when the fourth material lands. nowFoodId here still holds the previous
            // food id, because the caller's foodId is assigned further down. The two material
            // types add 1 or 2 to it, and any other type leaves specialFoodId unchanged.
            if (indexPos == 4)
            {
                // ------------------置顶冰激凌 - 特殊顾客检测 ---------------------
                string tToolTypes = tMaterial.MaterialTypeLv;
                int tFoodId = int.Parse(nowFoodId);
                //610038;冰棍灌饼
                //610039;舒芙蕾冰激凌
                //610040;冰棍灌冰棍
                if (tToolTypes.Equals("202151"))
                {
                    tFoodId += 1;
                    specialFoodId = tFoodId.ToString();
                }
                else if (tToolTypes.Equals("202161"))
                {
                    tFoodId += 2;
                    specialFoodId = tFoodId.ToString();
                }
                // -----------------------------------------------------------------
            }

            // ------------------奇幻冰激凌 - 特殊顾客检测 ---------------------
            if (nowFoodId == "300111" || nowFoodId == "300121" || nowFoodId == "300131")
            {
                int tFoodId = int.Parse(nowFoodId);
                //610303 喵喵冰（芒果）
                //610313 喵喵冰（雪梨）
                //610323 喵喵冰（蓝莓）
                string tToolTypes = tMaterial.MaterialTypeLv;
                if (tToolTypes.Equals("302151"))
                {
                    tFoodId += 1;
                }
                else if (tToolTypes.Equals("302161"))
                {
                    tFoodId += 2;
                }
                else if (tToolTypes.Equals("302171"))
                {
                    tFoodId += 3;
                }
                specialFoodId = tFoodId.ToString();
            }
            // ---------------------------------------------------------


            // ------------------下午茶冰激凌 - 特殊顾客检测 ---------------------
            if (panel.taskData.ChapterId == 4 && !string.IsNullOrEmpty(nowFoodId))
            {
                int tFoodId = int.Parse(nowFoodId);
                string tToolTypes = tMaterial.MaterialTypeLv;
                if (tToolTypes.Equals("402171")) //402171鲜果茉莉绿篇
                {
                    tFoodId += 200;
                }
                else if (tToolTypes.Equals("402181")) //402181鲜果乌龙绿篇
                {
                    tFoodId += 400;
                }
                else if (tToolTypes.Equals("402191")) //402191鲜果绿妍绿篇
                {
                    tFoodId += 600;
                }
                specialFoodId = tFoodId.ToString();
            }

            // Only now does the caller's foodId replace nowFoodId; the special checks above used
            // the earlier value.
            NowToolsTypeId = toolsId;
            nowFoodId = foodId;

            //冰块融化检测
            if ((CountDown_goBad_1 == null && CountDown_goBad_2 == null )|| foodId == "0")
            { 
                //有杯子就关了 显示饼干
                if (objCupholder != null)
                {
                    objCupholder.SetActive(false);
                    imgCone.gameObject.SetActive(true);
                }
                
                //冰块制作中 出装盘碗的素材
                if (objPlate != null)
                {
                    objPlate.SetActive(true);
                }
                return;
            }
            else if (foodId == "101")
            {
                //冰块制作中 出装盘碗的素材
                if (objPlate != null)
                {
                    objPlate.SetActive(true);
                }
                return;
            }
            //---------------------------

            if (!isGoBad && foodId != "0")
            {
                tempGoBadTime.Clear();
                for (int i = 0; i < panel.goBadCdTime.Count; i++)
                {
                    tempGoBadTime.Add(panel.goBadCdTime[i]);
                }

                tempTotalGoBadTime = totalGoBadTime;

                isGoBad = true;
                CountDown_goBad_Proc_1.fillAmount = 1;
                CountDown_goBad_Proc_2.fillAmount = 1;
                //有杯子就关了 显示饼干
                if (objCupholder != null)
                {
                    objCupholder.SetActive(false);
                    imgCone.gameObject.SetActive(true);
                }
                //冰块制作中 出装盘碗的素材
                if (objPlate != null)
                {
                    objPlate.SetActive(true);
                }
                //---------------------------
                //冰激凌开始下降，启动协成 并且不是新手阶段除非是新手阶段的冰激凌车就在下落过程中
                if (!string.IsNullOrEmpty(iceMeltAniName))
                {
                    if (!RookieManager.Instance.isRookie)
                    {
                        if (!ForbidGoBad)
                        {
                            StartCoroutine("goBading");
                        }
                    }
                    else if (RookieManager.Instance.isRookie && panel.levelId == 5)
                    {
                        RookieManager.Instance.RookieClearing += StartGoBad;
                    }
                }
            }
        }

        /// <summary>
        /// One-shot: it unsubscribes first, so a later RookieClearing does not start a second
        /// countdown.
        /// </summary>
        private void StartGoBad()
        {
            RookieManager.Instance.RookieClearing -= StartGoBad;
            if (!ForbidGoBad)
            {
                StartCoroutine("goBading");
            }
        }

        /// <summary>
        /// Stage one drains tempGoBadTime[0] and fills bar 1 with remaining/full, so a 10 s stage
        /// shows 0.6 after 4 s. Stage two does the same with entry 1 and bar 2. Each loop ends once
        /// its value drops below zero.
        /// </summary>
        IEnumerator goBading()
        {
            CountDown_goBad_1.SetActive(true);
            while (tempGoBadTime[0] >= 0)
            {
                yield return null;
                tempGoBadTime[0] -= Time.deltaTime;
                tempTotalGoBadTime -= Time.deltaTime;
                CountDown_goBad_Proc_1.fillAmount = tempGoBadTime[0] / panel.goBadCdTime[0];
            }
            CountDown_goBad_1.SetActive(false);
            CountDown_goBad_2.SetActive(true);
            while (tempGoBadTime[0] <= 0 && tempGoBadTime[1] >= 0)
            {
                yield return null;
                tempGoBadTime[1] -= Time.deltaTime;
                tempTotalGoBadTime -= Time.deltaTime;
                CountDown_goBad_Proc_2.fillAmount = tempGoBadTime[1] / panel.goBadCdTime[1];
            }

            //融化完成之后
            NowToolsTypeId = string.Empty;
            // Clicks are ignored from here until ClearIceState, so melted food cannot be delivered
            // during the animation.
            mHaveCd = false;
            if (CountDown_goBad_1 != null)
            {
                CountDown_goBad_1.SetActive(false);
            }
                
            if (CountDown_goBad_2)
            {
                CountDown_goBad_2.SetActive(false);
            }
           
            if (iceMeltAniName != "")
            {
                aniClick.Play(iceMeltAniName);
                // Waiting the clip's length lets the melt animation finish before ClearIceState
                // hides the visuals.
                yield return new WaitForSeconds(aniClick[iceMeltAniName].length);
            }
            ClearIceState();

            // The melt event is sent after the reset, so listeners see an empty station.
            EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Melt, gameObject.transform));
            StopCoroutine("goBading");
        }

        /// <summary>
        /// Puts the station back into its empty state: slots, flags, visuals, positions and price
        /// all reset. Restoring NowToolsTypeId to ToolsTypeIdInit is what makes the next
        /// SetAddRawId clear leftovers first.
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

                if (objCupholder_1 != null)
                {
                    objCupholder_1.SetActive(true);
                }
            }
            if (DragObj != null)
            {
                DragObj.SetActive(false);
            }
            if (objPlate != null)
            {
                objPlate.SetActive(false);
            }
            for (int i = 0; i < imgList.Count; i++)
            {
                imgList[i].gameObject.SetActive(false);
            }
            if (MakeAnimation != null && CloseMakeAniName != "")
            {
                MakeAnimation.Play(CloseMakeAniName);
            }

            // throwRoot may have been moved by the trash-can tween, and this puts it back at the
            // position saved in Start.
            throwRoot.localPosition = throwRootV3;
            if (DragRoot != null)
            {
                DragRoot.localPosition = dragRootV3;
                DragRoot.localScale = Vector3.one;
            }

            if (CountDown_goBad_1 != null)
            {
                CountDown_goBad_1.SetActive(false);
            }
            if ((bool)CountDown_goBad_2)
            {
                CountDown_goBad_2.SetActive(false);
            }
            NowMakeIdList.Clear();
            NowToolsTypeId = ToolsTypeIdInit;
            nowFoodId = string.Empty;
            specialFoodId = "0";
            // The price returns to the baseline, dropping every material added since.
            foodPrice = tempFoodPrice;
            isDown = false;
            // Clearing isDown and stamping the time means no discard window carries over to the
            // next food.
            lastIsDownTime = Time.time;
            tempTotalGoBadTime = totalGoBadTime;
        }

        /// <summary>
        /// The click effect appears at the focused object's position when one is given, and
        /// otherwise at this station's.
        /// </summary>
        public void ClickLorroVoForClickFocus(GameObject obj)
        {
            if (obj != null)
            {
                ClickLorroVoAction(obj.transform.position);
            }
            else
            {
                ClickLorroVo();
            }
        }

        public void ClickLorroVo()
        {
            ClickLorroVoAction(gameObject.transform.position);
        }

        /// <summary>
        /// Does nothing while the melt animation plays or when nowFoodId is empty. A first click
        /// tries delivery; after a rejection, a click within the delay window discards the food
        /// instead.
        /// </summary>
        private void ClickLorroVoAction(Vector3 pos)
        {
            if (!mHaveCd)
            {
                return;
            }


            if (string.IsNullOrEmpty(aniClickName))
                aniClickName = "Ani_public_fangda";
            if (aniClick != null)
            {
                aniClick.Stop();
                aniClick.Play(aniClickName);
            }

            if (!string.IsNullOrEmpty(nowFoodId))
            {
                int tFoodId = int.Parse(nowFoodId);
                // This passes for any nonzero food id, so "0" means there is nothing to deliver.
                if (tFoodId != 0 || (tFoodId > 0 && tFoodId <= 1000))
                {
                    if (isDown)
                    {
                        StopCoroutine("goBading");
                        if (objCupholder != null)
                        {
                            objCupholder.SetActive(true);
                        }
                        if (objCupholder_1 != null)
                        {
                            objCupholder_1.SetActive(false);
                        }
                        if (objPlate != null)
                        {
                            objPlate.SetActive(false);
                        }
                        gotoTrashCan();
                        return;
                    }
                    // The substitution stays in nowFoodId, so a retry after a rejection sends the
                    // special id again.
                    if (specialFoodId != "0")
                    {
                        nowFoodId = specialFoodId;
                    }
                    if (panel.giveClientFoodSuccess(nowFoodId, foodPrice))
                    {
                        EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, pos));
                        EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_FoodFly_UseCallBack, throwRoot));

                        FModBridge.GetFood();
                        StopCoroutine("goBading");
                        ClearIceState();

                    }
                    else
                    {
                        // For example, a rejection at t=10.0 s followed by a click at 10.3 s
                        // discards the food; a click at 10.6 s finds isDown already cleared by
                        // Update and tries delivery again.
                        isDown = true;
                        lastIsDownTime = Time.time;
                        FModBridge.GiveWrongFood();
                    }
                }
            }
        }

        /// <summary>
        /// Lets outside code finish a delivery: it stops the countdown and resets the station, like
        /// a successful click.
        /// </summary>
        public void GiveFoodForClientSuccess()
        {
            StopCoroutine("goBading");
            ClearIceState();
        }

        private void gotoTrashCan()
        {
            // Emptying nowFoodId first makes clicks during the 0.3 s flight do nothing. The scale
            // tween's OnComplete runs the reset; with no trash can, the reset happens at once.
            nowFoodId = string.Empty;
            if (panel.aniTrashCan != null)
            {
                FModBridge.PlayFood2Trach();
                float tTime = 0.3f;
                Sequence mySequence = DOTween.Sequence();
                mySequence.Join(throwRoot.DOMove(panel.aniTrashCan.transform.position, tTime));
                mySequence.Join(throwRoot.DOScale(0.5f, tTime).OnComplete(flyTrashCanComplete));
            }
            else
            {
                ClearIceState();
            }
        }

        private void flyTrashCanComplete()
        {
            // Only the scale is restored here; ClearIceState puts the position back.
            throwRoot.localScale = Vector3.one;

            ClearIceState();

            panel.aniTrashCan.Play();

            EventMgr.Instance.DispatchEvent(new CoreEvent<Transform>(EnumEventType.Kitchen_Food_Discarded, panel.aniTrashCan.transform));
        }

        public bool HaveMakeId(string makeId)
        {
            bool tRes = false;
            if (NowMakeIdList.Contains(makeId))
            {
                tRes = true;
            }
            return tRes;
        }

        private void Update()
        {
            // Ends the discard window once delay seconds have passed since the rejection.
            if (isDown && Time.time-lastIsDownTime>delay)
            {
                isDown = false;
            }
        }

        /// <summary>
        /// Read from the panel on each access, so a change to the panel flag affects later
        /// countdown starts.
        /// </summary>
        private bool ForbidGoBad => panel.ForbidGoBad;

        private void PlayUnlockAnim(CoreEvent<int> e)
        {
            // Only the event for this tool's id plays the unlock animation and effect, then the
            // handler removes itself so it plays once. This needs a TemplateEffectCachePlay on the
            // same object.
            if (e.Data == int.Parse(ToolsTypeId))
            {
                aniClick.Stop();
                aniClick.Play(newTabAnimName);

                effectPlay.effectName = newTabEffect;
                effectPlay.SetGroupName(EnumPoolGroupName.PoolGroup_KitchenPanel, 0f);
                effectPlay.showEffect(true);

                EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
        }
    }
}
