/*
 * Counts kitchen failure events for a special level and, once the level's limit is broken, plays a
 * failure effect and then opens the item-use panel. Init registers handlers with EventMgr. Each
 * handler stores the event's Transform, raises one counter and calls SpecialGameAims.
 * SpecialGameAims checks only the counter (or sum of counters) that matches
 * taskData.SpecialConditions against Special_param, and broadcasts how much allowance is left. On
 * failure it fires a tutorial event, freezes scaled time and plays the effect on real time through
 * PlayUnTimeScale; when the effect finishes, RunShowUsePanel starts. A callback that arrives
 * through Kitchen_Item_UseCallBack is kept in finishCallBack and is either run directly or handed
 * to the panel.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using UnityEngine;
using UDCore.UD.Unity;
using UDCore.UD.Single;
using Assets.Scripts.UI;
using System.Collections;
using Assets.Scripts.UI.Enum;
using System.Collections.Generic;
using Assets.Scripts.UI.Data;
using System;

namespace Assets.Scripts.KitchensLevelWindow
{
    public class KitchensSpecialLevel : TSingle<KitchensSpecialLevel>
    {
        #region 数据
        /// <summary>
        /// 食物融化数量
        /// </summary>
        int mFoodMeltCount = 0;
        /// <summary>
        /// The counters change only in the event handlers below, and CleanSpecial and Clear reset
        /// them to zero; outside code can only read them.
        /// </summary>
        public int FoodMeltCount
        {
            get
            {
                return mFoodMeltCount;
            }
        }

        /// <summary>
        /// 食物烧伤数量
        /// </summary>
        int mFoodBurnedCount = 0;
        public int FoodBurnedCount
        {
            get
            {
                return mFoodBurnedCount;
            }
        }

        /// <summary>
        /// 食物直接丢弃的数量
        /// </summary>
        int mFoodDiscardedCount = 0;
        public int FoodDiscardedCount
        {
            get
            {
                return mFoodDiscardedCount;
            }
        }

        /// <summary>
        /// 客人没接到左键任务输了数量
        /// </summary>
        int mClientUncompletedCount = 0;
        public int ClientUncompletedCount
        {
            get
            {
                return mClientUncompletedCount;
            }
        }

        /// <summary>
        /// 使用特殊道具的数量
        /// </summary>
        int mUseSpecialProp = 0;
        public int UseSpecialProp
        {
            get
            {
                return mUseSpecialProp;
            }
        }

        /// <summary>
        /// 是否特殊关卡结束
        /// </summary>
        bool mSpecialEnd = false;
        /// <summary>
        /// Set to true when a limit breach starts the failure sequence, and set back to false when
        /// the item-use panel is created or when Clear runs.
        /// </summary>
        public bool SpecialEnd
        {
            get
            {
                return mSpecialEnd;
            }
            set
            {
                mSpecialEnd = value;
            }
        }
        #endregion

        #region Data Funcs
        /// <summary>
        /// 设置是否计算关卡胜利
        /// </summary>
        public void SetSpecialCanCtrl(bool isCtr)
        {
            // While this is false, every counting handler returns at once, so no counter changes
            // and no limit check runs; both reset methods set it back to true.
            mSpecialCtrl = isCtr;
        }
        #endregion

        #region Init Funcs
        /// <summary>
        /// No event is counted until this has registered the handlers.
        /// </summary>
        public void Init()
        {
            InitEvent();
        }
        #endregion

        #region 事件监听
        private bool mSpecialCtrl = true;

        private void InitEvent()
        {
            // The five Transform events all follow the same count-then-check pattern; the sixth
            // listener only stores a callback and counts nothing.
            EventMgr.Instance.AddEventListener<Transform>(EnumEventType.Kitchen_Food_Melt, OnFoodMelt);
            EventMgr.Instance.AddEventListener<Transform>(EnumEventType.Kitchen_Food_Burned, OnFoodBurned);
            EventMgr.Instance.AddEventListener<Transform>(EnumEventType.Kitchen_Food_Discarded, OnFoodDiscarded);
            EventMgr.Instance.AddEventListener<Transform>(EnumEventType.Kitchen_Client_Uncompleted, OnClientUncompleted);
            EventMgr.Instance.AddEventListener<Transform>(EnumEventType.Kitchen_Item_Use, OnKitchensUseGoods);
            EventMgr.Instance.AddEventListener<Action>(EnumEventType.Kitchen_Item_UseCallBack, DoUseGoodsCallBack);
        }

        /// <summary>
        /// 特殊关卡对居多计算
        /// </summary>
        private void SpecialGameAims(SpecialEndType tmpType)
        {
            // An event that does not match the level's active condition is still counted, but it
            // only releases a pending finishCallBack (run once, then cleared) and skips the limit
            // check.
            if ((int)tmpType != GameLevelManagerNew.Instance.taskData.SpecialConditions)
            {
                if (finishCallBack != null)
                {
                    finishCallBack();
                    finishCallBack = null;
                }
                return;
            }

            int maxParam = GameLevelManagerNew.Instance.taskData.Special_param;

            // A SpecialConditions of 0 is treated like a mismatch: the pending callback is
            // released and nothing is broadcast.
            int tmpNum = GameLevelManagerNew.Instance.taskData.SpecialConditions;
            if(tmpNum == 0)
            {
                if (finishCallBack!=null)
                {
                    finishCallBack();
                    finishCallBack = null;
                }
                return;
            }

            bool isSureFailure = false;
            int endCountCur = 0;
            // endCountCur is the allowance left, and it goes negative once the limit is passed;
            // failure needs strictly more than maxParam. Example: with maxParam 3, a fourth item
            // use gives 3 - 4 = -1 and fails, while the third gives 0 and play goes on.
            switch (tmpNum)
            {
                case 2://使用道具不能超过多少个  左键使用道具的数量
                    endCountCur =  maxParam - mUseSpecialProp;
                    if (mUseSpecialProp > maxParam)
                    {
                        isSureFailure = true;
                    }
                    break;
                case 3://烧伤食物和蜡化食物不能超过多少个
                    // Burned and melted food share one limit, so both Food_Destroy handlers feed
                    // this case.
                    endCountCur = maxParam - (mFoodBurnedCount+mFoodMeltCount);
                    if (mFoodBurnedCount+mFoodMeltCount > maxParam)
                    {
                        isSureFailure = true;
                    }
                    break;
                case 4:// 流失食物不能超过多少个
                    endCountCur = maxParam - mFoodDiscardedCount;
                    if (mFoodDiscardedCount > maxParam)
                    {
                        isSureFailure = true;
                    }
                    break;
                case 1://流失顾客不能超过多少个
                    endCountCur = maxParam - mClientUncompletedCount;
                    if (mClientUncompletedCount > maxParam)
                    {
                        isSureFailure = true;
                    }
                    break;
            }

            // The remaining allowance is broadcast on every matching event, including after
            // failure; a condition value outside these cases broadcasts 0.
            EventMgr.Instance.DispatchEvent<int>(new CoreEvent<int>(EnumEventType.ET_SpecialDataUpdate, endCountCur));

            // No failure starts while the item-use panel is already open or the level is settling,
            // so events in that time only update the broadcast count.
            if (isSureFailure == true && !UIManager.Instance.GetUI(PanelViewName.KitchensUseProp) && !GameLevelManagerNew.Instance.SettleStatus)
            {
                // SpecialEnd is raised before the tutorial event and the effect start.
                SpecialEnd = true;
                CheckTriggerRookie(tmpNum);
                ShowEffect(tmpNum);
                return;
            }
        }

        /// <summary>
        /// 检测失败界面时触发的新手引导 如果无则不触发
        /// </summary>
        private void CheckTriggerRookie(int endType)
        {
            // Each condition value has its own tutorial trigger, sent with an empty string
            // payload; any other value sends nothing.
            switch (endType)
            {
                case 2:
                    EventMgr.Instance.DispatchEvent<string>(new CoreEvent<string>(EnumEventType.Rookie_UseItemOnCant, string.Empty));
                    break;
                case 3:
                    EventMgr.Instance.DispatchEvent<string>(new CoreEvent<string>(EnumEventType.Rookie_BreakFoodOnCant, string.Empty));
                    break;
                case 4:
                    EventMgr.Instance.DispatchEvent<string>(new CoreEvent<string>(EnumEventType.Rookie_LostFoodOnCant, string.Empty));
                    break;
                case 1:
                    EventMgr.Instance.DispatchEvent<string>(new CoreEvent<string>(EnumEventType.Rookie_LostGuestOnCant, string.Empty));
                    break;
            }
        }

        /// <summary>
        /// Holds the spawned failure effect until RunShowUsePanel destroys it.
        /// </summary>
        private GameObject mEffectObj;

        /// <summary>
        /// The array is indexed by condition value minus one, so condition 1 uses the first name
        /// and condition 4 the last; ShowEffect is only reached from cases 1 to 4.
        /// </summary>
        string[] mEffectName = new string[] { "fx_ui_failure_04", "fx_ui_failure_01", "fx_ui_failure_02", "fx_ui_failure_03" };
        /// <summary>
        /// 播放动画 在播放过程中 锁住ui
        /// </summary>
        private void ShowEffect(int type)
        {
            // Scaled time is frozen while the effect plays; PlayUnTimeScale moves the clip forward
            // on real time, so it still animates.
            Time.timeScale = 0;
            string tmpName = mEffectName[type-1];
            if (tmpName != "")
            {
                mEffectObj = PoolManager.Instance.Spawn(tmpName, EnumLoadGroup.KitchensTotalView) as GameObject;
                if (mEffectObj != null)
                {
                    // The effect is parented to the Transform of the event that caused the
                    // failure, keeping its local position (worldPositionStays is false).
                    mEffectObj.transform.SetParent(mEffectTran, false);
                    mEffectObj.SetActive(true);
                    Animation tmpAni = mEffectObj.transform.GetComponent<Animation>();
                    // The coroutine runs on the GameLevelManagerNew behaviour instance, and
                    // ShowUsePanel is called when the clip finishes.
                    TSingleBehaviour<GameLevelManagerNew>.Instance.StartCoroutine(PlayUnTimeScale(tmpAni, "Ani_fx_ui_failure", ShowUsePanel));

                    // The main UI is masked only when the effect actually spawned; ShowUsePanel
                    // removes the mask.
                    EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.ET_KitchensMainUIMaskAll, true));
                }
            }
        }

        /// <summary>
        /// 显示使用道具界面
        /// </summary>
        private void ShowUsePanel()
        {
            // The mask is lifted right after the coroutine starts, even if the coroutine is still
            // waiting on tutorial guidance.
            TSingleBehaviour<GameLevelManagerNew>.Instance.StartCoroutine(RunShowUsePanel());

            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.ET_KitchensMainUIMaskAll, false));
        }

        protected IEnumerator RunShowUsePanel()
        {
            // Checks once per frame and waits while tutorial guidance is active, which
            // CheckTriggerRookie may have started.
            while (RookieManager.Instance.isRookie)
                yield return new WaitForEndOfFrame();

            UnityEngine.Object.DestroyImmediate(mEffectObj);
            // The effect is destroyed in every case, but the panel is not shown if the level is
            // already settling or the completion panel exists.
            if (!GameLevelManagerNew.Instance.SettleStatus && UIManager.Instance.GetUI(PanelViewName.CompletePanel) == null)
            {
                // Once the panel is created, SpecialEnd is cleared and any pending finishCallBack
                // is handed to the panel and dropped here, so this class hands it over at most
                // once.
                UIManager.Instance.ShowUI(PanelViewName.KitchensUseProp, (result) =>
                {
                    KitchensUseProp panel = result.BaseView as KitchensUseProp;
                    panel.Init(1);
                    SpecialEnd = false;
                    if (finishCallBack != null)
                    {
                        panel.SetFinishCallBack(finishCallBack);
                        finishCallBack = null;
                    }
                },false);
            }
        }

        Transform mEffectTran = null;
        Transform mParentTran = null;
        /// <summary>
        /// Resets the counters and turns counting back on, but unlike Clear it keeps SpecialEnd and
        /// the effect parent.
        /// </summary>
        public void CleanSpecial()
        {
            SetSpecialCanCtrl(true);
            mUseSpecialProp = 0;
            mFoodMeltCount = 0;
            mFoodBurnedCount = 0;
            mFoodDiscardedCount = 0;
            mClientUncompletedCount = 0;
        }

        /// <summary>
        /// A full reset that also clears SpecialEnd and forgets the last event Transform.
        /// </summary>
        public void Clear()
        {
            SetSpecialCanCtrl(true);
            mSpecialEnd = false;
            mUseSpecialProp = 0;
            mFoodMeltCount = 0;
            mFoodBurnedCount = 0;
            mFoodDiscardedCount = 0;
            mClientUncompletedCount = 0;
            mEffectTran = null;
        }

        /// <summary>
        /// 食物直接丢弃
        /// </summary>
        /// <param name="e"></param>
        private void OnFoodDiscarded(CoreEvent<Transform> e)
        {
            if (!mSpecialCtrl)
                return;
            // Each handler stores the event Transform as the effect parent before counting, so a
            // failure effect appears where the latest event happened.
            mEffectTran = e.Data;
            mFoodDiscardedCount++;
            SpecialGameAims(SpecialEndType.Food_Discarded);
        }

        /// <summary>
        /// 食物融化
        /// </summary>
        /// <param name="e"></param>
        private void OnFoodMelt(CoreEvent<Transform> e)
        {
            if (!mSpecialCtrl)
                return;
            mEffectTran = e.Data;
            mFoodMeltCount++;
            SpecialGameAims(SpecialEndType.Food_Destroy);
        }

        /// <summary>
        /// 食物烧伤
        /// </summary>
        /// <param name="e"></param>
        private void OnFoodBurned(CoreEvent<Transform> e)
        {
            if (!mSpecialCtrl)
                return;
            mEffectTran = e.Data;
            mFoodBurnedCount++;
            // Burned food reports the same end type as melted food, so both feed the combined
            // limit.
            SpecialGameAims(SpecialEndType.Food_Destroy);
        }

        /// <summary>
        /// 客人没接到左键任务
        /// </summary>
        /// <param name="e"></param>
        private void OnClientUncompleted(CoreEvent<Transform> e)
        {
            if (!mSpecialCtrl)
                return;
            mEffectTran = e.Data;
            mClientUncompletedCount++;
            SpecialGameAims(SpecialEndType.Client_Uncompleted);
        }

        /// <summary>
        /// 使用道具
        /// </summary>
        /// <param name="e"></param>
        private void OnKitchensUseGoods(CoreEvent<Transform> e)
        {
            if (!mSpecialCtrl)
                return;
            mEffectTran = e.Data;
            mUseSpecialProp++;
            SpecialGameAims(SpecialEndType.Item_Use);
        }

        Action finishCallBack;
        /// <summary>
        /// Only the newest callback is kept; a new one replaces any that has not been used yet.
        /// </summary>
        private void DoUseGoodsCallBack(CoreEvent<Action> e)
        {
            finishCallBack = e.Data;
        }
        #endregion
        #region 通用

        /// <summary>
        /// 因为新加了UI相关的动画播放,使用这种方法播放动画不受TimeScale影响
        /// </summary>
        /// <param name="animation"></param>
        /// <param name="clipName"></param>
        /// <param name="onComplete"></param>
        /// <returns></returns>
        protected IEnumerator PlayUnTimeScale(Animation animation, string clipName, Action onComplete)
        {
            // A null Animation skips playback and calls the completion at once.
            if (animation != null)
            {
                AnimationState mAnimationState;
                mAnimationState = animation[clipName];

                if (mAnimationState == null)
                {
                    Debug.LogError("clipName:" + clipName);
                }
                bool isPlaying = true;
                float tmpTime = 0;
                float cur = 0;
                float last = 0;


                animation.Play(clipName);

                // Elapsed time is built from realtimeSinceStartup deltas, so it keeps moving while
                // timeScale is 0.
                last = Time.realtimeSinceStartup;

                while (isPlaying)
                {
                    cur = Time.realtimeSinceStartup;
                    float delta = cur - last;
                    last = cur;
                    tmpTime += delta;
                    // The clip is positioned and sampled by hand each frame. Example: a clip of
                    // length 2 s with 0.5 s elapsed gets normalizedTime 0.25.
                    mAnimationState.normalizedTime = tmpTime / mAnimationState.length;
                    animation.Sample();
                    if (tmpTime >= mAnimationState.length)
                    {
                        // A looping clip starts again from zero and never leaves the loop, so
                        // onComplete is only reached for clips that do not loop.
                        if (mAnimationState.wrapMode != WrapMode.Loop)
                        {
                            isPlaying = false;
                        }
                        else
                        {
                            tmpTime = 0f;
                        }
                    }
                    yield return new WaitForEndOfFrame();
                }
                // One more frame passes after the last sample before onComplete runs.
                yield return null;

                if (onComplete != null)
                {
                    onComplete();
                }
                mAnimationState = null;
            }
            else
            {
                if (onComplete != null)
                {
                    onComplete();
                }
            }
        }
        #endregion
    }

}
