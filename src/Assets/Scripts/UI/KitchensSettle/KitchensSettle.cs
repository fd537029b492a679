/*
 * Runs the settlement screen shown when a kitchen level ends. It shows a win view, with reward
 * rows and a rolling coin total, or a lose view, with target progress and map, retry or upgrade
 * choices. InitSettleMsg must run first: it stores the panel, its main UI and the server's
 * completion data, then picks a view. The next, map, retry and upgrade buttons share the
 * isFade/canClick guard and play a fade-out clip through DoAnimFade before acting. The double-coin
 * button plays a rewarded ad, and a WatchAd server reply then adds totalIncome again to the coin
 * roll.
 */
using Assets.Plugins.Common;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.CompletelPanel;
using Assets.Scripts.GameServer.Content.WatchAd;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameSetting;
using Assets.Scripts.kitchensPanel;
using Assets.Scripts.Statistics;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UI.Component.Effect;
using Assets.Scripts.UI.Data;
using Assets.Scripts.UI.Enum;
using Assets.Scripts.UI.Viewer.LevelGift;
using Assets.Scripts.UpSDK;
using DG.Tweening;
using LorroVo.Network.Proto;
using Spine.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.KitchensSettle
{
    public class KitchensSettle : UIBase
    {
        private KitchensPanelNew panel;
        private KitchensMainUI mMainUI;
        public GameObject objWin;
        public GameObject objLose;
        public Transform RewardRoot;
        public GameObject RewardItem;
        /// <summary>
        /// Reward row made for the level's income coin; DoResRoll does nothing while this is null,
        /// as it is on the lose view.
        /// </summary>
        private GameObject curCoinItem;
        public Text combNum;
        public Text cashNum;
        public Text doubleNum;
        public GameObject combObj;
        public GameObject cashObj;
        public GameObject doubleObj;
        public Text starNum;
        public Button doubleBtn;

        public Text loseTitle;

        public Image targetIcon;
        public Slider targetProgress;
        public Text targetNum;
        public Text loseMsg;
        public GameObject LoseNomal;
        public GameObject LoseLimit;
        public SkeletonGraphic graphic;
        int mLastLevel;
        private int mTaskId;
        private string mLevelId;
        private Data_S2C_CompletelPanel mCompletelData;
        /// <summary>
        /// Final coin value the roll counts up to; it is raised again by totalIncome after a
        /// successful ad.
        /// </summary>
        private int incomeCoin;
        /// <summary>
        /// Value the coin roll starts from. DoResRoll sets it equal to incomeCoin after each roll,
        /// so the next roll starts from what is shown.
        /// </summary>
        private int curIncomeCoin;
        /// <summary>
        /// Every reward row cloned in ShowReward, kept so DoItemEffect and EndItemEffect can switch
        /// their effects on and off.
        /// </summary>
        private List<GameObject> _lsItemObj = new List<GameObject>();
        private Text incomeText;

        public Animation anim;
        public string winFadeIn;
        public string winFadeOut;
        public string failFadeIn;
        public string failFadeOut;
        /// <summary>
        /// Name of the clip in anim that DoAnimFade plays and DoFadeInAnim times; it must be set
        /// before either coroutine starts.
        /// </summary>
        private string curFadeAnim;
        /// <summary>
        /// True while a fade clip plays; the click handlers ignore input until it clears.
        /// </summary>
        private bool isFade = false;
        private TemplateEffectCachePlay effectPlay;

        public Text title;
        public Text okBtnText1;
        public Text okBtnText2;
        public Text okBtnText3;
        public Text retryBtnText1;
        public Text retryBtnText2;
        public Text updateBtnText;
        public Text doubleBtnText;

        /// <summary>
        /// Set by InitSettleMsg and cleared by each accepted click, so one click starts one action.
        /// The ad paths set it back.
        /// </summary>
        private bool canClick = false;

        private bool isLvPack;
        public override EnumUILayer Layer
        {
            get { return EnumUILayer.complete; }
        }

        private void Awake()
        {
            // Read once here, so a change to isLvPack later on does not affect ShowLevelGiftPanel.
            isLvPack = GameDataManager.Instance.GetDataMall.isLvPack;
            effectPlay = this.gameObject.GetComponent<TemplateEffectCachePlay>();
            SetTextLanguage();
            // This listener lasts for the life of the panel. OnAdPlayEnd handles every
            // ET_AD_RESULT event it receives and only logs the ad label. OnDestroy removes it.
            EventMgr.Instance.AddEventListener<DataADCallBack>(EnumEventType.ET_AD_RESULT, new EventMgr.CoreEventDelegate<DataADCallBack>(OnAdPlayEnd));
        }

        public void SetTextLanguage()
        {
            loseTitle.text = LanguageManager.Instance.GetLanguageStr("Reason_Failure");

            title.text = LanguageManager.Instance.GetLanguageStr("complete_failed");
            okBtnText1.text = LanguageManager.Instance.GetLanguageStr("infenergy_click");
            okBtnText2.text = LanguageManager.Instance.GetLanguageStr("common_ok");
            okBtnText3.text = LanguageManager.Instance.GetLanguageStr("common_ok");
            retryBtnText1.text = LanguageManager.Instance.GetLanguageStr("common_retry");
            retryBtnText2.text = LanguageManager.Instance.GetLanguageStr("common_retry");
            updateBtnText.text = LanguageManager.Instance.GetLanguageStr("common_upgrade");
            doubleBtnText.text = LanguageManager.Instance.GetLanguageStr("double_coin");
        }

        /// <summary>
        /// Entry point, called after Awake. panel.taskData.ID must parse as an int, or int.Parse
        /// throws before any view is set. Advertisement_PageOnen sent here pairs with
        /// Advertisement_PageClose sent in OnDestroy.
        /// </summary>
        public void InitSettleMsg(KitchensPanelNew _panel, bool isWin, Data_S2C_CompletelPanel _data)
        {
            canClick = true;
            panel = _panel;
            mMainUI = _panel.MainUI;
            mTaskId = int.Parse(panel.taskData.ID);
            mLevelId = panel.levelId.ToString();
            mCompletelData = _data;
            // Play time in seconds since the panel's start point; the int cast drops the fraction,
            // so 42.9 s is logged as 42.
            float duration = Time.time - panel.startTimePoint;
            RangersAppLogSDK.statEndPlay(GameLevelManagerNew.Instance.LevelId.ToString(), isWin, (int)duration);
            if (isWin)
            {
                SetWinView();
            }
            else
            {
                SetLoseView();
            }

            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Advertisement_PageOnen, true));
        }

        /// <summary>
        /// Gain texts and reward rows are built before the fade starts, so DoItemEffect finds the
        /// rows when the fade-in ends. DoFadeInAnim starts the coin roll halfway through the same
        /// clip.
        /// </summary>
        private void SetWinView()
        {
            objWin.SetActive(true);
            objLose.SetActive(false);
            InitGainView();
            InitItemView();
            graphic.AnimationState.SetAnimation(0, "animation_happy1", false);
            // The handler unsubscribes itself on first completion, then loops animation_happy2.
            // The one-shot intro is followed by an endless idle.
            graphic.AnimationState.Complete += AnimationHappy_Complete;
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_ChanllegeSuccess, true));
            // Challenge counts as met when the gained amount reaches the task's goal, for example
            // 12 gained against a goal of 10.
            GameLevelManagerNew.Instance.IsChallenge = (mMainUI.GainCount >= panel.taskData.Challenge_goal);
            
            curFadeAnim = winFadeIn;
            StartCoroutine(DoAnimFade(DoItemEffect));
            StartCoroutine(DoFadeInAnim());

            if (!string.IsNullOrEmpty(effectPlay.effectName))
            {
                effectPlay.SetGroupName(EnumPoolGroupName.PoolGroup_KitchenPanel);
                effectPlay.showEffect(true);
            }

            bool active = GameDataManager.Instance.ExUserData.advert.CanDoLevelAd();
            if (active)
            {
                RangersAppLogSDK.statAdButtonShow("激励视频", "奖励加成", "双倍金币");
            }

            // The double-coin button is visible only while CanDoLevelAd allows a level ad.
            doubleBtn.gameObject.SetActive(active);
            if (GameDataManager.Instance.ExUserData.advert.CanDoLevelAd())
            {
                TSingle<StaticsManager>.Instance.AdShow(2);
            }
        }

        /// <summary>
        /// The hidden RewardItem template is turned on while rows are cloned and turned off after.
        /// The income coin goes first with isIncomeCoin set, so it becomes curCoinItem. Server
        /// rewards follow, and a reward with id 1 from that list gets a plain row. starNum is
        /// cleared so it stays empty when no reward has id 3.
        /// </summary>
        private void InitItemView()
        {
            if (mCompletelData == null) return;
            starNum.text = string.Empty;
            RewardItem.SetActive(true);
            if (mCompletelData.LevelStatInfo.totalIncome > 0)
            {
                ShowReward("1", mCompletelData.LevelStatInfo.totalIncome, true);
            }
            List<ItemInfo> items = mCompletelData.LevelResultInfo.rewards;
            if (items.Count > 0)
            {
                for (int i = 0; i < items.Count; i++)
                {
                    ItemInfo item = items[i];
                    ShowReward(item.tid.ToString(), item.count);
                }
            }
            RewardItem.SetActive(false);
        }

        /// <summary>
        /// Whether function id 107 is in the player's function list picks the layout: with it,
        /// LoseNomal and the upgrade message; without it, LoseLimit and the try-again message.
        /// </summary>
        private void SetLoseView()
        {
            objWin.SetActive(false);
            objLose.SetActive(true);
            if (GameDataManager.Instance.GetDataFunctionInfo.GetFunctionInfo().Contains(107))
            {
                LoseLimit.SetActive(false);
                LoseNomal.SetActive(true);
                loseMsg.text = LanguageManager.Instance.GetLanguageStr("complete_upgrade");
            }
            else
            {
                LoseNomal.SetActive(false);
                LoseLimit.SetActive(true);
                loseMsg.text = LanguageManager.Instance.GetLanguageStr("complete_tryagain");
            }
            // The icon is spawned into the CompletePanel pool, which OnDestroy tears down.
            targetIcon.sprite = PoolManager.Instance.Spawn(Class_stagetype.Data[panel.taskData.Level_type].Icon, PanelViewName.CompletePanel, typeof(Sprite)) as Sprite;
            targetNum.text = mMainUI.GainCount.ToString() + "/" + mMainUI.TargetCount.ToString();
            // The float cast avoids integer division: 6 gained of 10 gives 0.6 rather than 0.
            targetProgress.value = (float)mMainUI.GainCount / mMainUI.TargetCount;
            graphic.AnimationState.SetAnimation(0, "animation_sad1", false);
            graphic.AnimationState.Complete += AnimationSad_Complete;
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_ChanllegeFail, true));
            curFadeAnim = failFadeIn;
            // No callback here, so the lose view runs no item effects after fading in.
            StartCoroutine(DoAnimFade(null));

            if (GameDataManager.Instance.GetDataFunctionInfo.GetFunctionInfo().Contains(107))
            {
                RookieManager.Instance.CheckRookieStep(-1, 2);
            }
        }

        private void InitGainView()
        {
            // Both values come from the server's level stats and are also subtracted from the coin
            // roll's start value in ShowReward.
            combNum.text = "+" + mCompletelData.LevelStatInfo.totalAddGain.ToString();
            cashNum.text = "+" + mCompletelData.LevelStatInfo.totalTipsGain.ToString();
        }

        /// <summary>
        /// Waits half the current fade clip and then starts the coin roll. With a 1.2 s clip, the
        /// roll starts at 0.6 s.
        /// </summary>
        public IEnumerator DoFadeInAnim()
        {
            yield return new WaitForSeconds(anim[curFadeAnim].length / 2);
            DoResRoll();
            yield return 0;
        }

        /// <summary>
        /// Holds isFade for the clip's full length, then runs the optional callback. Buttons that
        /// pass their action here act only after the fade ends.
        /// </summary>
        public IEnumerator DoAnimFade(Action callBack)
        {
            isFade = true;
            anim.Play(curFadeAnim);
            yield return new WaitForSeconds(anim[curFadeAnim].length);
            isFade = false;
            if (callBack != null)
            {
                callBack();
            }
            yield return 0;
        }

        /// <summary>
        /// Fires once after animation_sad1 and then loops animation_sad2, like the happy pair
        /// below.
        /// </summary>
        private void AnimationSad_Complete(Spine.TrackEntry trackEntry)
        {
            graphic.AnimationState.Complete -= AnimationSad_Complete;
            graphic.AnimationState.SetAnimation(0, "animation_sad2", true);
        }

        private void AnimationHappy_Complete(Spine.TrackEntry trackEntry)
        {
            graphic.AnimationState.Complete -= AnimationHappy_Complete;
            graphic.AnimationState.SetAnimation(0, "animation_happy2", true);
        }

        /// <summary>
        /// Item id "0" is skipped. Id "3" only fills starNum and gets no row. Any other id gets a
        /// row cloned from RewardItem, with its icon from Class_item.Data, which must contain the
        /// id.
        /// </summary>
        private void ShowReward(string itemId, int count, bool isIncomeCoin = false)
        {
            if (!itemId.Equals("0"))
            {
                if (itemId == "3")
                {
                    starNum.text = count.ToString();
                }
                else
                {
                    GameObject itemObj = Instantiate(RewardItem);
                    itemObj.transform.SetParent(RewardRoot, false);
                    itemObj.transform.Find("GiftIcon").GetComponent<Image>().sprite = panel.LoadSprIcon(Class_item.Data[itemId].Icon);
                    itemObj.transform.Find("GiftIcon").GetComponent<Image>().SetNativeSize();
                    itemObj.GetComponentInChildren<Text>().text = count.ToString();
                    itemObj.SetActive(true);
                    _lsItemObj.Add(itemObj);
                    if (isIncomeCoin && itemId == "1")
                    {
                        curCoinItem = itemObj;
                        incomeCoin = count;
                        // The roll starts from income minus the add and tip gains. For example,
                        // with income 100, add 20 and tips 10, the row first shows 70 and rolls to
                        // 100.
                        curIncomeCoin = incomeCoin - mCompletelData.LevelStatInfo.totalAddGain - mCompletelData.LevelStatInfo.totalTipsGain;
                        incomeText = itemObj.GetComponentInChildren<Text>();
                        incomeText.text = curIncomeCoin.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Runs only if the coin row has a RollNumber_Res. curIncomeCoin is set to the target even
        /// when that component is missing, so both values stay in step.
        /// </summary>
        public void DoResRoll()
        {
            if (curCoinItem != null)
            {
                RollNumber_Res itemCtrl = curCoinItem.GetComponent<RollNumber_Res>();
                if (itemCtrl != null)
                {
                    itemCtrl.DoResRoll(curIncomeCoin, incomeCoin);
                }
                curIncomeCoin = incomeCoin;
            }
        }

        /// <summary>
        /// Puts each row's effect in the KitchenPanel pool group before showing it. Rows without
        /// TemplateEffectCachePlay are skipped.
        /// </summary>
        private void DoItemEffect()
        {
            foreach (var item in _lsItemObj)
            {
                TemplateEffectCachePlay itemEffect = item.GetComponent<TemplateEffectCachePlay>();
                if (itemEffect != null)
                {
                    itemEffect.SetGroupName(EnumPoolGroupName.PoolGroup_KitchenPanel);
                    itemEffect.showEffect(true);
                }
            }
        }

        private void EndItemEffect()
        {
            foreach (var item in _lsItemObj)
            {
                TemplateEffectCachePlay itemEffect = item.GetComponent<TemplateEffectCachePlay>();
                if (itemEffect != null)
                {
                    itemEffect.showEffect(false);
                }
            }
        }

        /// <summary>
        /// EndItemEffect runs at once, while DoCompleteEnd waits for the winFadeOut clip to end.
        /// </summary>
        public void ClickNext()
        {
            if (!isFade && canClick)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                canClick = false;
                curFadeAnim = winFadeOut;
                StartCoroutine(DoAnimFade(() =>
                {
                    DoCompleteEnd();
                }));
                EndItemEffect();
            }
        }

        /// <summary>
        /// Adds one fragment to the illustration the level's task unlocks, if the level is in
        /// Class_task.Data, and records the level as the finished guide level.
        /// </summary>
        public void DoCompleteEnd()
        {
            if (Class_task.Data.ContainsKey(GameLevelManagerNew.Instance.LevelId.ToString()))
            {
                string illId = Class_task.Data[GameLevelManagerNew.Instance.LevelId.ToString()].Unlock_Illustration;
                GameDataManager.Instance.ExUserData.Illustration.ChangeDebrisNum(illId, 1);
            }

            GameDataManager.Instance.GetDataGuide.finishLevGuide = GameLevelManagerNew.Instance.LevelId;
            // When a FinishPass story exists for this level, the UI removal and the map events are
            // split between the story's two callbacks. Otherwise the UIs are removed first and
            // then LevUp, map enable and map page load are sent.
            if (TSingle<StoryManager>.Instance.CheckStory(EnumStoryTriggerType.FinishPass, GameLevelManagerNew.Instance.LevelId.ToString()))
            {
                TSingle<StoryManager>.Instance.TriggerStory(EnumStoryTriggerType.FinishPass, GameLevelManagerNew.Instance.LevelId.ToString(), (trigger) =>
                {
                    EventMgr.Instance.DispatchEvent(new CoreEvent<int>(EnumEventType.LevUp, 0));
                    EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.ET_DUNGEONMAP_LOADPAGE, true));
                }, () =>
                {
                    UIManager.Instance.DelUI(GameLevelManagerNew.Instance.taskData.ThemeName);
                    UIManager.Instance.DelUI(PanelViewName.CompletePanel);
                    EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.ET_DUNGEONMAP_ENABLE, true));
                });
            }
            else
            {
                UIManager.Instance.DelUI(GameLevelManagerNew.Instance.taskData.ThemeName);
                UIManager.Instance.DelUI(PanelViewName.CompletePanel);
                EventMgr.Instance.DispatchEvent(new CoreEvent<int>(EnumEventType.LevUp, 0));
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.ET_DUNGEONMAP_ENABLE, true));
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.ET_DUNGEONMAP_LOADPAGE, true));
            }
        }

        /// <summary>
        /// After the fade, the gift panel may show first; the theme UI and this panel are removed
        /// straight after it is requested.
        /// </summary>
        public void ClickMap()
        {
            if (!isFade && canClick)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                canClick = false;
                curFadeAnim = failFadeOut;
                StartCoroutine(DoAnimFade(() =>
                {
                    ShowLevelGiftPanel(null);
                    UIManager.Instance.DelUI(GameLevelManagerNew.Instance.taskData.ThemeName);
                    UIManager.Instance.DelUI(PanelViewName.CompletePanel);
                }));
            }
        }

        /// <summary>
        /// The replay of the same level, chapter, task type and position is passed as the gift
        /// panel's callback, so it runs after that panel or at once when no panel shows. The Defeat
        /// stat records choice 1 here and choice 2 for upgrade.
        /// </summary>
        public void ClickAgain()
        {
            if (!isFade && canClick)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                canClick = false;
                curFadeAnim = failFadeOut;
                StartCoroutine(DoAnimFade(() =>
                {
                    ShowLevelGiftPanel(()=> {
                        GameLevelManagerNew.Instance.PlayGame(GameLevelManagerNew.Instance.LevelId, GameLevelManagerNew.Instance.ChapterID, GameLevelManagerNew.Instance.TaskType, GameLevelManagerNew.Instance.PosId);
                    });
                    TSingle<StaticsManager>.Instance.Defeat(mLevelId, mTaskId, 1);
                    UIManager.Instance.DelUI(GameLevelManagerNew.Instance.taskData.ThemeName);
                    UIManager.Instance.DelUI(PanelViewName.CompletePanel);
                }));
            }
        }

        public void ClickUpgradge()
        {
            if (!isFade && canClick)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                canClick = false;
                curFadeAnim = failFadeOut;
                // Pending roll-resource info is cleared before the fade starts, not in the fade
                // callback.
                GameDataManager.Instance.ExUserData.mainInterface.ClearRollRes();
                StartCoroutine(DoAnimFade(() =>
                {
                    ShowLevelGiftPanel(() =>
                    {
                        UIManager.Instance.ShowUpgradgePanel(GameLevelManagerNew.Instance.ChapterID, Class_task.Data[GameLevelManagerNew.Instance.LevelId.ToString()].ThemeSrot);
                    });
                    TSingle<StaticsManager>.Instance.Defeat(mLevelId, mTaskId, 2);
                    UIManager.Instance.DelUI(GameLevelManagerNew.Instance.taskData.ThemeName);
                    UIManager.Instance.DelUI(PanelViewName.CompletePanel);
                }));
            }
        }

        /// <summary>
        /// Plays no fade. canClick comes back through ResetClickState after one second, through a
        /// failed ad result, or through the server reply.
        /// </summary>
        public void ClickDouble()
        {
            if (!isFade && canClick)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                canClick = false;
                PlayAdvert();
            }
        }

        /// <summary>
        /// Shows the level gift panel only when isLvPack is set and OpenLevelGift is off, and hands
        /// it the callback. In every other case the callback, which may be null, runs directly.
        /// </summary>
        void ShowLevelGiftPanel(Action callback)
        {
            if (isLvPack && !GameGlobalSetting.OpenLevelGift)
            {
                UIManager.Instance.ShowUI(PanelViewName.LevelGiftPanel, (result) =>
                {
                    (result.BaseView as LevelGiftPanel).Init(callback);
                }, true, -1);
            }
            else
            {
                if (callback != null)
                {
                    callback();
                }
            }
        }

        public void PlayAdvert()
        {
            string id = "level_ad_";
            Debug.Log("开始看视频：" + id + GameDataManager.Instance.ExUserData.advert.GetLevelAdNumber().ToString());
            // The ad id is "level_ad_" plus the level ad number, for example "level_ad_3" when the
            // number is 3.
            TSingle<UPSDKManager>.Instance.ShowRewardAD(id + GameDataManager.Instance.ExUserData.advert.GetLevelAdNumber().ToString(), 10);
            // Turns clicks back on after one second whatever the ad result is.
            base.Invoke("ResetClickState", 1f);

            RangersAppLogSDK.statAdButtonClick("激励视频", "奖励加成", "双倍金币");
            RangersAppLogSDK.statAdShow("激励视频", "奖励加成", "双倍金币");
        }

        void ResetClickState()
        {
            canClick = true;
        }

        void OnAdPlayEnd(CoreEvent<DataADCallBack> e)
        {
            Debug.Log("看完视频了：" + e.Data.AdLabel + "   result = " + e.Data.Result);
            if (e.Data.Result)
            {
                // The reply callback is registered before the request is sent, so the S2C_WatchAd
                // answer has a handler when it arrives.
                TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_WatchAd, OnRegisterWatchAd);
                Data_C2S_WatchAd tdc2 = new Data_C2S_WatchAd();
                // Ad type 2 is sent for the level double-coin ad.
                tdc2.adType = 2;
                tdc2.isDone = e.Data.Result;
                TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_WatchAd(tdc2));

                RangersAppLogSDK.statAdShowEnd("激励视频", "奖励加成", "双倍金币", "success");
            }
            else
            {
                canClick = true;
                RangersAppLogSDK.statAdShowEnd("激励视频", "奖励加成", "双倍金币", "fail");
            }
        }

        /// <summary>
        /// Unregisters itself first, so each request handles one reply. The cast result is used
        /// without a null check, so tempData must be a Data_S2C_WatchAd.
        /// </summary>
        public void OnRegisterWatchAd(IData tempData)
        {
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_WatchAd, OnRegisterWatchAd);
            Data_S2C_WatchAd tdc2 = tempData as Data_S2C_WatchAd;
            if (tdc2.IsSuccess)
            {
                // Keeps the current ad number, cooldown and reset time, and takes only the level
                // ad watch count from the reply.
                GameDataManager.Instance.ExUserData.advert.DoAdDataChange(GameDataManager.Instance.ExUserData.advert.GetCurAdNumber(), GameDataManager.Instance.ExUserData.advert.GetCoolDownTime(), tdc2.GetLevelAdWatchCount, GameDataManager.Instance.ExUserData.advert.GetResetTime());
                doubleBtn.gameObject.SetActive(false);
                doubleNum.text = "+" + mCompletelData.LevelStatInfo.totalIncome.ToString();
                doubleObj.SetActive(true);
                if (mCompletelData != null && mCompletelData.LevelStatInfo.totalIncome > 0)
                {
                    // Rolls on from the shown total: with incomeCoin at 100 and totalIncome 100,
                    // the row rolls from 100 to 200.
                    curIncomeCoin = incomeCoin;
                    incomeCoin += mCompletelData.LevelStatInfo.totalIncome;
                    DoResRoll();
                }
                canClick = true;
                // If a gold roll (key 1) is pending for the main interface, its end value is reset
                // to the current gold, so it ends at the amount after the ad reward.
                if(GameDataManager.Instance.ExUserData.mainInterface.GetRollResInfo().ContainsKey(1))
                {
                    RollResInfo info = GameDataManager.Instance.ExUserData.mainInterface.GetRollResInfo()[1];
                    info.endNum = GameDataManager.Instance.GetDataItem.GetGoldNum();
                    GameDataManager.Instance.ExUserData.mainInterface.AddRollRes(info);
                }
            }
            else
            {
                UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("advert_none"), doubleBtn.transform);
                canClick = true;
            }
        }

        /// <summary>
        /// Undoes what the panel set up: it closes the ad page, cancels any pending
        /// ResetClickState, destroys the CompletePanel sprite pool if PoolManager still exists, and
        /// removes both the ad listener and the WatchAd callback.
        /// </summary>
        void OnDestroy()
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Advertisement_PageClose, true));
            CancelInvoke("ResetClickState");
            if(PoolManager.Instance!=null)
            {
                PoolManager.Instance.DestroyPool(PanelViewName.CompletePanel);
            }
            
            EventMgr.Instance.RemoveEventListener<DataADCallBack>(EnumEventType.ET_AD_RESULT, new EventMgr.CoreEventDelegate<DataADCallBack>(OnAdPlayEnd));
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_WatchAd, OnRegisterWatchAd);
        }
    }
}
