/*
 * Runs one cup slot of the kitchen drink station. InitData loads the empty-cup icon and the food
 * price, picks the making animation for the given grade and may arm an unlock-effect listener.
 * StartAdding plays sounds and the making animation and starts a countdown coroutine. AddDrink
 * fills the cup and enables its button. A click hands the drink to a client through the panel, and
 * on success GiveFlyComplete empties the slot and tells the drink machine to continue.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.UI.Component.Effect;
using System.Collections;
using System.Collections.Generic;
using UDCore;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.kitchensPanelNew.Drink
{
    /// <summary>
    /// 茶吧按钮子界面
    /// </summary>
    public class KitchensDrinkItemNew : MonoBehaviour
    {
        public KitchensPanelNew panel;

        public KitchensDrinkMachineNew drinkMachine;

        public Button btnCup;

        public RawImage imgDrink;

        /// <summary>
        /// Set to true by AddDrink and back to false by GiveFlyComplete; ClickDrinkCup does nothing
        /// while it is false.
        /// </summary>
        public bool isFull = false;

        /// <summary>
        /// Used as the key for tool and material lookups, and parsed with int.Parse in
        /// PlayUnlockAnim, so it must hold integer text there.
        /// </summary>
        public string ToolsType;  // kitchens_tools 那张配置表的指标

        private string mDrinkId;   // 饮品的id

        private string mCupReName;  // 杯子的名字

        private int mFoodPrice;    // food的价格

        /// <summary>
        /// Picked by grade in InitData: entry grade - 1, or the last entry when grade exceeds the
        /// list length.
        /// </summary>
        public List<Animation> MakingAniList = new List<Animation>();

        private Animation mMakingAnimation;        

        /// <summary>
        /// Chosen by the same grade rule as MakingAniList; the name is also used to index the
        /// chosen Animation when setting its speed.
        /// </summary>
        public List<string> MakingAniNameList = new List<string>();

        private string mMakingAniName;

        public Animation aniClick;

        public string ClickDrinkSound;

        public string ClickJuiceSound;

        /// <summary>
        /// Optional; when it is null the countdown fill image is never touched.
        /// </summary>
        public GameObject CountDownObj;

        public Image CountDownProc;

        public string clickAnimName;

        public string newTabAnimName;

        public string newTabEffect;

        public string DrinkId
        {
            get { return mDrinkId; }
        }

        public int FoodPrice
        {
            get { return mFoodPrice; }
        }

        void Start()
        {
        }

        void OnDestroy()
        {
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect , PlayUnlockAnim);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
        }

        /// <summary>
        /// Must run before StartAdding, AddDrink or GiveFlyComplete, because it sets the cup
        /// resource name and the making animation they use.
        /// </summary>
        public void InitData(int grade ,int count)
        {
            // Cached here for PlayUnlockAnim, so the unlock effect depends on InitData having run.
            effectPlay = GetComponent<TemplateEffectCachePlay>();
            Class_tools mTools = UDCore.UD.Unity.TSingleBehaviour<GameDataManager>.Instance.getToolsData(ToolsType, grade);

            // data里的CupId
            mCupReName = mTools.ResourceName;   // ice_cup
            // The "_e" texture is shown whenever the cup is empty; AddDrink swaps in the texture
            // without the suffix.
            imgDrink.texture = panel.LoadTextureIcon(mCupReName+"_e");
            imgDrink.SetNativeSize();

            Class_material mFood = UDCore.UD.Unity.TSingleBehaviour<GameDataManager>.Instance.GetMaterialDataByType( ToolsType, grade);
            // With no material data, mFoodPrice keeps its previous value, which is 0 on first use.
            if (mFood != null)
            {
                mFoodPrice = mFood.Price;
            }

            int ListCount = MakingAniList.Count;
            if (ListCount > 0)
            {
                // Example: grade 2 with three animations picks index 1; grade 5 with three picks
                // index 2, the last one.
                if (ListCount >= grade)
                {
                    mMakingAnimation = MakingAniList[grade - 1];
                }
                else
                {
                    mMakingAnimation = MakingAniList[ListCount - 1];
                }
            }

            int NameCount = MakingAniNameList.Count;
            if (NameCount > 0)
            {
                if (NameCount >= grade)
                {
                    mMakingAniName = MakingAniNameList[grade - 1];
                }
                else
                {
                    mMakingAniName = MakingAniNameList[NameCount - 1];
                }
            }

            // The ready-start listener is added only for an unlocked tool whose config enables the
            // animation.
            if (panel.CheckUnlock(ToolsType) && mTools.IsShowAnimation == 1)
            {
                EventMgr.Instance.AddEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);
            }

        }

        /// <summary>
        /// Handles ready-start once: it removes itself, and it adds the unlock listener only if the
        /// panel says this tool's effect has not played yet.
        /// </summary>
        void OnReadyStart(CoreEvent<bool> e)
        {
            if (!panel.CheckToolsPlayed(ToolsType))
            {
                EventMgr.Instance.AddEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);       // 解锁该tools时 播放特效
            }
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.KitchensPanel_ReadyStart, OnReadyStart);         // 去除准备开始的监听
        }

        //增加原料时，开始增加饮料
        public void StartAdding(float addTime ,float specialmakingtime)
        {
            // A zero special time means per-cup timing; only this case plays the sounds and runs
            // the countdown.
            if (specialmakingtime == 0)
            { // 单个制作时间
                if (!string.IsNullOrEmpty(ClickDrinkSound))
                {
                    UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.PlayAudioLoop(ClickDrinkSound);
                }
                if (!string.IsNullOrEmpty(ClickJuiceSound))
                {
                    UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.PlayAudio(ClickJuiceSound);
                }
            }

            if (mMakingAnimation != null)
            {
                mMakingAnimation.Play(mMakingAniName);
                mMakingAnimation.gameObject.SetActive(true);
                if (specialmakingtime > 0)
                {  // 制作饮料的动画速度受饮料制作的时间差
                    // The speed stretches the clip to the making time: a 2 s clip over 4 s gives
                    // speed 0.5.
                    mMakingAnimation[mMakingAniName].speed = (float)(mMakingAnimation[mMakingAniName].clip.length / specialmakingtime * 1.0f);
                }
                else
                {  // 制作饮料的动画速度受添加原材料称制作时间决定
                    mMakingAnimation[mMakingAniName].speed = (float)(mMakingAnimation[mMakingAniName].clip.length / addTime);
                }
            }

            StartCoroutine(StartAddDrink(addTime,specialmakingtime));
        }

        /// <summary>
        /// For per-cup timing, the coroutine advances t every frame and sets the fill to t / addT.
        /// With addT = 2, the fill is 0.25 after 0.5 s. When t passes addT, it hides the countdown
        /// and stops the looping drink sound. With a special time set, it exits at once.
        /// </summary>
        IEnumerator StartAddDrink(float addT, float specialmakingtime)
        {
            if (specialmakingtime == 0)
            {  // 单个制作时间饮料
                var t = 0f;
                if (CountDownObj != null)
                {
                    CountDownProc.fillAmount = 0;
                    CountDownObj.SetActive(true);   // 加入原材料时开启tuming倒计时
                }
                while (t <= addT)
                {  // 添加原料到制作完成 制作时间
                    yield return null;
                    t += Time.deltaTime;
                    if (CountDownObj != null)
                    {
                        CountDownProc.fillAmount = (float)t / addT;
                    }
                }
                if (CountDownObj != null)
                { // 当制作完成时关掉倒计时componet
                    CountDownProc.fillAmount = 1;
                    CountDownObj.SetActive(false);
                }
                if (!string.IsNullOrEmpty(ClickDrinkSound))
                {
                    UDCore.UD.Unity.TSingleBehaviour<FmodManager>.Instance.StopAudioLoop(ClickDrinkSound);
                }
            } else {
                yield break;
            }
        }

        /// <summary>
        /// Records the drink id and marks the cup full. The full-cup icon is used only when the id
        /// exists in Class_food.Data; otherwise the empty icon stays, but the button is still
        /// enabled.
        /// </summary>
        public void AddDrink(string _drinkId)
        {
            mDrinkId = _drinkId;

            isFull = true;

            //设置相对应的图片
            if (Class_food.Data.ContainsKey(_drinkId))
            {
                imgDrink.texture = panel.LoadTextureIcon(mCupReName);
                imgDrink.SetNativeSize();
            }

            btnCup.enabled = true;
        }

        /// <summary>
        /// 点击杯子，口水杯子给买家
        /// </summary>
        public void ClickDrinkCup()
        {
            if (isFull == true)
            {
                aniClick.Play(clickAnimName);
                // If the panel refuses the handover, the cup stays full and only the click
                // animation plays.
                if (panel.giveClientFoodSuccess(mDrinkId, mFoodPrice))
                {
                    EventMgr.Instance.DispatchEvent<Vector3>(new CoreEvent<Vector3>(EnumEventType.ET_PlayerClickEffect, gameObject.transform.position));
                    EventMgr.Instance.DispatchEvent<Transform>(new CoreEvent<Transform>(EnumEventType.Kitchen_FoodFly_UseCallBack, imgDrink.transform));

                    GiveFlyComplete();
                }
            }
        }

        //制作杯子制作完成，开始飞给买家
        public void GiveFlyComplete()
        {
            isFull = false;

            // Ends a StartAddDrink countdown that may still be running, so it cannot change the UI
            // after the reset.
            StopAllCoroutines();


            imgDrink.texture = panel.LoadTextureIcon(mCupReName + "_e");
            imgDrink.SetNativeSize();

            btnCup.enabled = false;

            if (mMakingAnimation != null)
            {
                mMakingAnimation.Stop();
                mMakingAnimation.gameObject.SetActive(false);
            }


            //摇动机器，去继续制作
            drinkMachine.ContinueMaking();
        }


        TemplateEffectCachePlay effectPlay;
        //解锁特效
        private void PlayUnlockAnim(CoreEvent<int> e)
        {
            // Reacts only to the unlock event for this tool's numeric type. It plays the new-tab
            // animation and the pooled effect, then removes the listener so the effect plays once.
            if (e.Data == int.Parse(ToolsType))
            {
                aniClick.Stop();
                aniClick.Play(newTabAnimName);

                effectPlay.effectName = newTabEffect;
                effectPlay.SetGroupName(FrameWork.Managers.Pool.EnumPoolGroupName.PoolGroup_KitchenPanel, 0);
                effectPlay.showEffect(true);

                EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_KitchensToolsUnlockEffect, PlayUnlockAnim);
            }
        }
    }
}
