/*
 * Drives the main menu screen: it wires its buttons to open feature panels, shows or hides those
 * buttons by unlock state and server time, and plays fade animations for the whole screen and for
 * a slide-out panel. Two shared flags, isFade and canClickBtn, gate almost every click: a click
 * clears canClickBtn, and a one-second Invoke of ResetClickState sets it back once the opened
 * panel reports it is shown. Listeners added in Awake are removed in OnDestroy, and those added in
 * OnEnable are removed in OnDisable, so each pair must be kept in step. Scene changes (fight and
 * decoration) register a one-shot event listener, close a transition animation, wait its length,
 * then load the target. That listener reopens the transition when the target dispatches its entry
 * event. Each time the screen is enabled it also checks server time against daily, sign-in and
 * gift reset times and sends refresh requests when they have passed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LorroVo.Network.Proto;
using LogType = LorroVo.Network.Proto.LogType;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.Component;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.DailyQuestUpdate;
using Assets.Scripts.GameServer.Content.SignDataUpdate;
using Assets.Scripts.GameServer.Content.UpdateNgpData;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.TipPoint;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UI.Data;
using Assets.Scripts.UI.Viewer.AdvertMent;
using Assets.Scripts.UI.Viewer.DungeonMap;
using Assets.Scripts.UI.Viewer.HandBook;
using Assets.Scripts.UI.Viewer.Infenergy;
using Assets.Scripts.UI.Viewer.NotiveGift;
using Assets.Scripts.UI.Viewer.PiggyBank;
using Assets.Scripts.UI.Viewer.Set;
using Assets.Scripts.UI.Viewer.ShoppingMall;
using Assets.Scripts.Utils;

namespace Assets.Scripts.UI.Viewer.MainInter
{
    /// <summary>
    /// Main screen view; other code is expected to call Init after showing it, which refreshes
    /// button visibility and then fades the screen in.
    /// </summary>
    public class MainInterFace : UIBase
    {
        public Button fightBtn;
        public Button settingBtn;
        public Slider lvProgress;
        public Text lvProgressText;
        public Text lvText;
        public Animation anim;
        /// <summary>
        /// Parent of the resource counters; not touched by the shown code.
        /// </summary>
        public GameObject ResInfoBox;

        public Button decorationBtn;
        public Button piggyBtn;
        public Button notivegiftBtn;
        public Button growUpGiftBtn;
        public Button sevenDayBtn;
        public Button changeSceneBtn;
        public Button achieveBtn;
        public Button mailBtn;
        public Button upgradeBtn;
        public Button handBookBtn;
        public Button dailyBtn;
        public Button infEnergyBtn;
        public Button energyGiftBtn;
        public Button mallBtn;
        public Button setBtn;
        public Button davertBtn;
        /// <summary>
        /// Buttons from here down to closeAdmissionBtn control the admission panel and the items
        /// inside it; opening notice, settings or sign-in also hides that panel.
        /// </summary>
        public Button noticBtn; //公告按钮
        public Button checkInBtn; //签到按钮
        public Button admissionBtn; //入场券按钮
        public Button closeAdmissionBtn; //关闭入场券按钮
        /// <summary>
        /// Slide-out panel shown by admissionBtn; its Animation component must contain the two
        /// clips named below, since both fade coroutines index it by these names.
        /// </summary>
        public GameObject admissionPanel;
        private string admissionInName = "ui_AdmissonPanelIn";
        private string admissionOutName = "ui_AdmissonPanelOut";

        /// <summary>
        /// Cleared by each click handler and restored by ResetClickState, FadeInEnd, OnEnable or
        /// the admission coroutines; while false, every gated click is ignored.
        /// </summary>
        [HideInInspector] public bool canClickBtn = false;
        /// <summary>
        /// True while a fade coroutine is running, for either the whole screen or the admission
        /// panel; FadeIn, FadeOut and every click handler return early while it is set.
        /// </summary>
        [HideInInspector] public bool isFade = false;
        /// <summary>
        /// Clip names in anim for the screen fades; the Bk variants are picked instead when isBkIn
        /// is true.
        /// </summary>
        public string fadeInName = "";
        public string fadeOutName = "";
        public string fadeInBkName = "";
        public string fadeOutBkName = "";
        /// <summary>
        /// Clip chosen by FadeIn or FadeOut and read by the coroutines, so it must be set before
        /// StartCoroutine.
        /// </summary>
        private string curFadeName = "";
        private bool isBkIn = false;
        /// <summary>
        /// FadeIn only runs when this is true; it is set true in Awake and by FadeOutEnd and
        /// cleared by FadeInEnd, so fade-ins and fade-outs must alternate.
        /// </summary>
        private bool isFadeOutEnd = false;

        /// <summary>
        /// Animated counters; DoRollRes drives them from the pending roll records so a gain counts
        /// up instead of jumping.
        /// </summary>
        public RollNumber_Res hpResBox;
        public RollNumber_Res goldResBox;
        public RollNumber_Res diamondResBox;
        public RollNumber_Res starResBox;
        public RollNumber_Res leafResBox; //代金卷


        #region 多语言变量
        public Text dailyText;
        public Text missionText;
        public Text upgradeText;
        public Text achieveText;
        public Text AdvertText;
        public Text handbookText;
        public Text shopText;
        public Text signinText;
        public Text settingText;
        public Text noticText;
        public Text pigText;
        public Text NGPText;
        public Text GGText;
        public Text piggyCurText;
        public Text piggyFullText;

        #endregion

        /// <summary>
        /// Toggled by ChangeLvProgressStatus before it refreshes the buttons.
        /// </summary>
        private bool mShowLvTxt = false;

        /// <summary>
        /// One-time setup: binds click handlers, registers the long-lived server and event
        /// callbacks that OnDestroy removes, and starts the piggy bank polling. isFadeOutEnd starts
        /// true so the first FadeIn is allowed.
        /// </summary>
        public void Awake()
        {
            // The lambda reads currentShop at click time, not at bind time, so the chapter passed
            // is always the current one.
            fightBtn.onClick.AddListener(() => {ClickFightBtn(TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop); });
            settingBtn.gameObject.SetActive(false);
            piggyBtn.onClick.AddListener(ClickPiggyBtn);
            mallBtn.onClick.AddListener(ClickMallBtn);
            changeSceneBtn.onClick.AddListener(ClickChangeSceneBtn);
            decorationBtn.onClick.AddListener(ClickDecorationBtn);
            upgradeBtn.onClick.AddListener(ClickUpgradeBtn);
            handBookBtn.onClick.AddListener(ClickHandBookBtn);
            mailBtn.onClick.AddListener(ClickMailBtn);
            achieveBtn.onClick.AddListener(ClickAchieveBtn);
            dailyBtn.onClick.AddListener(ClickDailyBtn);
            sevenDayBtn.onClick.AddListener(ClickSevenDayBtn);
            infEnergyBtn.onClick.AddListener(ClickInfEnergyBtn);
            notivegiftBtn.onClick.AddListener(ClickNotiveGiftBtn);
            growUpGiftBtn.onClick.AddListener(ClickGrowUpButton);
            davertBtn.onClick.AddListener(ClickAdvertBtn);
            setBtn.onClick.AddListener(ClickSetBtn);

            noticBtn.onClick.AddListener(ClickNoticeBtn);
            checkInBtn.onClick.AddListener(ClickCheckInBtn);
            admissionBtn.onClick.AddListener(ClickAdmissionBtn);
            closeAdmissionBtn.onClick.AddListener(ClickCloseAdmission);
            isBkIn = false;
            isFade = false;
            isFadeOutEnd = true;
            SetTextLanguage();
            SetPiggyInfo();
            TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_TakePiggyDiamond, OnS2CPiggyDiamondCallBack);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Piggy_DataChanged, OnPiggyDataChanged);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.NGP_DataChanged, OnNGPDataChanged);
            EventMgr.Instance.AddEventListener<int>(EnumEventType.LevUp, OnLevUp);
            UpdateNotiveGiftActive();
            // Unity calls LoadPiggyBtn at once and then every second until one of its branches
            // cancels it.
            InvokeRepeating("LoadPiggyBtn", 0, 1);
        }

        /// <summary>
        /// Polled each second to show the piggy button only inside the server time window. With
        /// openTime 1000 and closeTime 2000: at 1500 the button shows; at 2000 or later it hides
        /// and polling stops for good; at 1000 or earlier it hides but polling continues. If the
        /// function is locked, polling stops and the button hides; a later ResetFunctionBtn call
        /// runs this check once but does not restart the repeat.
        /// </summary>
        void LoadPiggyBtn()
        {
            if (CheckFuncitionUnLock(FunctionID.Piggy))
            {
                // Both bounds are strict, so a time exactly equal to openTime falls into the final
                // else branch and keeps the button hidden.
                if (Util.GetCurServerTime > TSingleBehaviour<GameDataManager>.Instance.GetDataMisc.openTime && Util.GetCurServerTime < TSingleBehaviour<GameDataManager>.Instance.GetDataMisc.closeTime)
                {
                    // Checking activeInHierarchy first avoids calling SetActive every second when
                    // nothing changes.
                    if (!piggyBtn.gameObject.activeInHierarchy)
                    {
                        piggyBtn.gameObject.SetActive(true);
                    }
                }
                else if (Util.GetCurServerTime >= TSingleBehaviour<GameDataManager>.Instance.GetDataMisc.closeTime)
                {
                    if (piggyBtn.gameObject.activeInHierarchy)
                    {
                        piggyBtn.gameObject.SetActive(false);
                    }
                    CancelInvoke("LoadPiggyBtn");
                }
                else
                {
                    if (piggyBtn.gameObject.activeInHierarchy)
                    {
                        piggyBtn.gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                CancelInvoke("LoadPiggyBtn");
                piggyBtn.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Fills every labelled text from the language table; call again after the language
        /// changes, since Awake only runs once.
        /// </summary>
        public void SetTextLanguage()
        {
            dailyText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("maininterface_dailytask");
            missionText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("maininterface_sevenday");
            upgradeText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("maininterface_title");
            achieveText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("maininterface_achievement");
            AdvertText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("advertisement_icon");
            handbookText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("maininterface_handbook");
            shopText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("maininterface_shop");
            signinText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("maininterface_signin");
            settingText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("maininterface_setting");
            noticText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("maininterface_notice");
            NGPText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("rookiebox_title");
            GGText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("growgift_enter");
            pigText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("piggybank_title");
        }

        /// <summary>
        /// Shows the current stored diamonds against the maximum for the next tier. With
        /// purchasedCount 2 the tier is 3; the value is capped at the table's Count, so with 5
        /// entries and purchasedCount 6 it uses 5.
        /// </summary>
        private void SetPiggyInfo()
        {
            int lv = TSingleBehaviour<GameDataManager>.Instance.GetDataMisc.purchasedCount + 1;
            if (lv >= Class_piggybank.Data.Count)
            {
                lv = Class_piggybank.Data.Count;
            }
            Class_piggybank curPiggyInfo = Class_piggybank.Data[lv];
            piggyFullText.text = curPiggyInfo.Maxdiamond.ToString();
            piggyCurText.text = TSingleBehaviour<GameDataManager>.Instance.GetDataMisc.diamond.ToString() + " /";
        }

        /// <summary>
        /// Server reply to taking the piggy diamonds; only the labels are refreshed here.
        /// </summary>
        void OnS2CPiggyDiamondCallBack(IData data)
        {
            SetPiggyInfo();
        }

        void OnPiggyDataChanged(CoreEvent<bool> e)
        {
            SetPiggyInfo();
        }

        void OnNGPDataChanged(CoreEvent<bool> e)
        {
            UpdateNotiveGiftActive();
        }

        /// <summary>
        /// Hides both gift buttons first so that at most one is visible afterwards. NGPType 1 picks
        /// the novice gift and 2 the growth gift, and either is shown only when NGPTimePoint is 1;
        /// any other type or time point leaves both hidden.
        /// </summary>
        void UpdateNotiveGiftActive()
        {
            notivegiftBtn.gameObject.SetActive(false);
            growUpGiftBtn.gameObject.SetActive(false);
            switch (TSingleBehaviour<GameDataManager>.Instance.GetDataMisc.NGPType)
            {//0-不可解锁 1-新手礼包 2-成长礼包 
                case 1:
                    if (TSingleBehaviour<GameDataManager>.Instance.GetDataMisc.NGPTimePoint == 1)
                        notivegiftBtn.gameObject.SetActive(true);
                    break;
                case 2:
                    if (TSingleBehaviour<GameDataManager>.Instance.GetDataMisc.NGPTimePoint == 1)
                        growUpGiftBtn.gameObject.SetActive(true);
                    break;
            }
        }


        /// <summary>
        /// 初始化主界面
        /// </summary>
        public void Init()
        {
            // Reset has to run before FadeIn so the buttons are already correct while the screen
            // animates in.
            Reset();
            FadeIn();
        }

        /// <summary>
        /// Refreshes button visibility, closes the admission panel and dispatches true for the shop
        /// and upgrade red dots.
        /// </summary>
        public void Reset()
        {
            UpdateLv();
            //关闭内部UI
            admissionPanel.SetActive(false);

            //初始化红点
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.TipPointShopButton, true));
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.TipPointUpgrade, true));
        }

        /// <summary>
        /// Recomputes which feature buttons show from the unlock list. The decoration button also
        /// needs the current shop's chapter row to have IsMainScene equal to 1; the chapter table
        /// is keyed by currentShop as a string. The change-scene button is always hidden here.
        /// </summary>
        public void ResetFunctionBtn()
        {

            LoadPiggyBtn();
            UpdateNotiveGiftActive();
            handBookBtn.gameObject.SetActive(CheckFuncitionUnLock(FunctionID.handbook));
            achieveBtn.gameObject.SetActive(CheckFuncitionUnLock(FunctionID.Achievement));
            sevenDayBtn.gameObject.SetActive(CheckSevenDayFunction());
            dailyBtn.gameObject.SetActive(CheckFuncitionUnLock(FunctionID.DailyMission));
            upgradeBtn.gameObject.SetActive(CheckFuncitionUnLock(FunctionID.Upgrade));
            decorationBtn.gameObject.SetActive(CheckFuncitionUnLock(FunctionID.ShopInterFace) && Class_chapter.Data[TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop.ToString()].IsMainScene == 1);
            davertBtn.gameObject.SetActive(CheckFuncitionUnLock(FunctionID.Advert));
            changeSceneBtn.gameObject.SetActive(false);
        }

        void UpdateLv()
        {
            ResetFunctionBtn();
        }

        /// <summary>
        /// Mirrors the Awake registrations and cancels any pending piggy poll or delayed
        /// ResetClickState, so nothing fires on a destroyed object.
        /// </summary>
        void OnDestroy()
        {
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_TakePiggyDiamond, OnS2CPiggyDiamondCallBack);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Piggy_DataChanged, OnPiggyDataChanged);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.NGP_DataChanged, OnNGPDataChanged);
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.LevUp, OnLevUp);
            CancelInvoke("LoadPiggyBtn");
            CancelInvoke("ResetClickState");
        }

        /// <summary>
        /// Target of the delayed Invoke calls in the click handlers; it re-enables clicks and
        /// cancels any other pending reset so several queued calls collapse into one.
        /// </summary>
        private void ResetClickState()
        {
            canClickBtn = true;
            CancelInvoke("ResetClickState");
        }

        void OnLevUp(CoreEvent<int> e)
        {
            // The level-up panel opens only when the player data marks a level-up and this screen
            // is actually visible in the hierarchy.
            if (TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.isLevUp && gameObject.activeInHierarchy)
            {
                UIManager.Instance.ShowUI(PanelViewName.LevUpPanel);
            }
        }

        /// <summary>
        /// Refreshes the buttons only for the experience-changed log type and ignores the others.
        /// </summary>
        void OnLvproUpdate(CoreEvent<LogType> e)
        {
            if (e.Data.Equals(LogType.LT_ExpChanged))
            {
                UpdateLv();
            }
        }

        /// <summary>
        /// Runs every time the screen becomes active. It closes every UI except the four listed
        /// panels, unlocks clicks, hides the infinite-energy button until InfenergyManager sends
        /// ET_SHOW_INFBTN, plays pending medal and resource animations, then runs the daily reset
        /// checks.
        /// </summary>
        void OnEnable()
        {
            canClickBtn = true;
            isFade = false;
            UIManager.Instance.DelAllUIExcept(new [] {PanelViewName.RookiePanel, PanelViewName.DungeonMapPanel, PanelViewName.MainInterFace, PanelViewName.StoryDialoguePanel});
            infEnergyBtn.gameObject.SetActive(false);
            admissionPanel.SetActive(false);
            // The flag is cleared before DoCheckBtn(true) so the manager performs a fresh check.
            TSingleBehaviour<InfenergyManager>.Instance.CheckisShowBtn = false;
            TSingleBehaviour<InfenergyManager>.Instance.DoCheckBtn(true);

            //挂接事件监听
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_SHOW_INFBTN, OnShowInfBtn);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_EnergyGiftBtnShow, OnShowEnergyGiftBtn);
            ShowMedalEffect();
            DoRollRes();

            //日常检测
            CheckCheckInResetTime();
            CheckDailyTaskReSetTime();
            CheckNotiveGiftResetTime();

            CheckEnergyGiftShow();
        }

        private void OnShowEnergyGiftBtn(CoreEvent<bool> e)
        {
            CheckEnergyGiftShow();
        }

        /// <summary>
        /// Removes the OnEnable listeners; the null check skips the manager call when its instance
        /// is already null.
        /// </summary>
        void OnDisable()
        {
            //移除事件监听
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_SHOW_INFBTN, OnShowInfBtn);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_EnergyGiftBtnShow, OnShowEnergyGiftBtn);

            if (TSingleBehaviour<InfenergyManager>.Instance != null)
            {
                TSingleBehaviour<InfenergyManager>.Instance.DoCheckBtn(false);
            }
        }
        //主界面开关接口
        public bool CheckMainInterFaceActive
        {
            get { return gameObject.activeSelf; }
        }

        public void SetMainInterFaceActive(bool isActive)
        {
            gameObject.SetActive(isActive);
        }

        /// <summary>
        /// Ignored unless the infinite-energy function is unlocked; when showing, it restarts the
        /// child Animation so the button draws attention.
        /// </summary>
        void OnShowInfBtn(CoreEvent<bool> e)
        {
            if (CheckFuncitionUnLock(FunctionID.InfEnergy))
            {
                infEnergyBtn.gameObject.SetActive(e.Data);
                if (e.Data)
                {
                    infEnergyBtn.GetComponentInChildren<Animation>().Play();
                }
            }
        }

        /// <summary>
        /// A nextUpdatetime of 0 skips the check. Otherwise, once server time passes it, an update
        /// request is sent. The stored time is not changed here, so each enable sends another
        /// request until the reply updates it.
        /// </summary>
        void CheckDailyTaskReSetTime()
        {
            if (TSingleBehaviour<GameDataManager>.Instance.GetDataDailyQuest.nextUpdatetime == 0)
            {
                return;
            }
            if (Util.GetCurServerTime > TSingleBehaviour<GameDataManager>.Instance.GetDataDailyQuest.nextUpdatetime)
            {
                Data_C2S_DailyQuestUpdate serverData = new Data_C2S_DailyQuestUpdate();
                TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_DailyQuestUpdate(serverData));
            }
        }

        /// <summary>
        /// Opens the sign-in panel automatically once, when no free sign is left, the feature is
        /// unlocked and isTurnSignPanel is still false; setting the flag stops later enables from
        /// reopening it. The refresh request is separate and has no zero guard, unlike the daily
        /// check.
        /// </summary>
        void CheckCheckInResetTime()
        {
            if (TSingleBehaviour<GameDataManager>.Instance.GetDataCheckIn.freeSignCount == 0 && CheckFuncitionUnLock(FunctionID.SignIn) && TSingleBehaviour<GameDataManager>.Instance.GetDataCheckIn.isTurnSignPanel == false)
            {
                UIManager.Instance.ShowUI(PanelViewName.CheckInPanel, null, true, -1);
                TSingleBehaviour<GameDataManager>.Instance.GetDataCheckIn.isTurnSignPanel = true;
            }
            if (Util.GetCurServerTime > TSingleBehaviour<GameDataManager>.Instance.GetDataCheckIn.nextUpdateTime)
            {
                Data_C2S_SignDataUpdate serverData = new Data_C2S_SignDataUpdate();
                TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_SignDataUpdate(serverData));
            }
        }

        /// <summary>
        /// The energy gift button shows only when the mall has that box and it has not been bought;
        /// a missing box or any purchase hides it.
        /// </summary>
        public void CheckEnergyGiftShow()
        {
            MallBoxInfo box = TSingleBehaviour<GameDataManager>.Instance.GetDataMall.GetEneryGiftBox();
            if (box == null)
            {
                energyGiftBtn.gameObject.SetActive(false);
            }
            else
            {
                if (box.purchasedCount > 0)
                {
                    energyGiftBtn.gameObject.SetActive(false);
                    return;
                }
                energyGiftBtn.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Requests new gift data only in time point 2 and only after NGPNextUpdateTime has passed.
        /// </summary>
        void CheckNotiveGiftResetTime()
        {
            if (TSingleBehaviour<GameDataManager>.Instance.GetDataMisc.NGPTimePoint == 2 && Util.GetCurServerTime > TSingleBehaviour<GameDataManager>.Instance.GetDataMisc.NGPNextUpdateTime)
            {
                Data_C2S_UpdateNgpData serverData = new Data_C2S_UpdateNgpData();
                TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_UpdateNgpData(serverData));
            }
        }

        /// <summary>
        /// 检查功能解锁
        /// </summary>
        private bool CheckFuncitionUnLock(FunctionID functionId)
        {
            return TSingleBehaviour<GameDataManager>.Instance.GetDataFunctionInfo.GetFunctionInfo().Contains((int)functionId);
        }

        //七日任务解锁且没有结束
        bool CheckSevenDayFunction()
        {
            if (CheckFuncitionUnLock(FunctionID.SevenDayMission))
            {
                int addTime = TSingleBehaviour<GameDataManager>.Instance.ExUserData.sevenDayQuest.GetStartTime();

                int curTime = Util.GetCurServerTime;
                DateTime curT = Util.GetDateTimeFrom1970Ticks(curTime);
                DateTime cutT2 = Util.GetDateTimeFrom1970Ticks(addTime);
                if ((int) Math.Ceiling((curT - cutT2).TotalDays) <=
                    TSingleBehaviour<GameDataManager>.Instance.ExUserData.sevenDayQuest.GetOpenDays())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Requires both no running fade and a finished fade-out, so a second FadeIn without a
        /// FadeOut in between is ignored. Clicks stay blocked until FadeInEnd.
        /// </summary>
        public void FadeIn()
        {
            if (!isFade && isFadeOutEnd)
            {
                isFade = true;
                canClickBtn = false;
                curFadeName = isBkIn ? fadeInBkName : fadeInName;
                StartCoroutine(DoFadeIn());
            }
        }

        /// <summary>
        /// Only checks isFade, so it can start even when no fade-in has run. The callback runs
        /// after the clip has finished.
        /// </summary>
        public void FadeOut(Action endCallBack)
        {
            if (!isFade)
            {
                isFade = true;
                curFadeName = isBkIn ? fadeOutBkName : fadeOutName;
                StartCoroutine(DoFadeOut(endCallBack));
            }
        }

        private void FadeInEnd()
        {
            isFade = false;
            canClickBtn = true;
            isFadeOutEnd = false;
            // The camera becomes controllable only after a fade-in completes; FadeOutEnd and the
            // panel-opening handlers turn it off.
            CameraController.isCanBeCtr = true;
        }

        /// <summary>
        /// The callback runs while isFade is still true, so clicks made from inside it are ignored;
        /// the flags are cleared afterwards.
        /// </summary>
        private void FadeOutEnd(Action endCallBack)
        {
            if (endCallBack != null)
            {
                endCallBack();
            }
            isFade = false;
            isFadeOutEnd = true;
            CameraController.isCanBeCtr = false;
        }

        /// <summary>
        /// Waits the clip's length, then one more frame, before ending the fade. The clip named by
        /// curFadeName must exist in anim, or the indexer lookup fails.
        /// </summary>
        public IEnumerator DoFadeIn()
        {
            anim.Play(curFadeName);
            yield return new WaitForSeconds(anim[curFadeName].length);
            yield return 1;
            FadeInEnd();
        }

        public IEnumerator DoFadeOut(Action endCallBack)
        {
            anim.Play(curFadeName);
            yield return new WaitForSeconds(anim[curFadeName].length);
            yield return 1;
            FadeOutEnd(endCallBack);
        }

        /// <summary>
        /// Plays each pending resource gain, then clears the whole record list, so each gain
        /// animates at most once. A counter rolls only when the current amount is above startNum
        /// and not above endNum. With start 100, end 150 and current gold 150 it counts from 100 to
        /// 150; if gold has since dropped to 90, nothing plays.
        /// </summary>
        public void DoRollRes()
        {
            foreach (var res in TSingleBehaviour<GameDataManager>.Instance.ExUserData.mainInterface.GetRollResInfo())
            {
                int key = res.Key;
                switch (key)
                {
                    case (int)RollResType.RollGlod:
                        if (res.Value.startNum < TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetGoldNum() && res.Value.endNum >= TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetGoldNum())
                        {
                            goldResBox.DoResRoll(res.Value.startNum, TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetGoldNum());
                        }

                        break;
                    case (int)RollResType.RollDiamond:
                        if (res.Value.startNum < TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetDiamondNum() && res.Value.endNum >= TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetDiamondNum())
                        {
                            diamondResBox.DoResRoll(res.Value.startNum, TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetDiamondNum());
                        }
                        break;
                    case (int)RollResType.RollYellowStar:
                        if (res.Value.startNum < TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetYellowStarNum() && res.Value.endNum >= TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetYellowStarNum())
                        {
                            starResBox.DoResRoll(res.Value.startNum, TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetYellowStarNum());
                        }
                        break;
                    case (int)RollResType.RollHP:
                        if (res.Value.startNum < TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetHPNum() && res.Value.endNum >= TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetHPNum())
                        {
                            // HP is shown as current over maximum; the maximum is the actionmax
                            // parameter plus the current level's ApMaxIncrease, with {0} left for
                            // the counter to fill.
                            hpResBox.addStr = "{0}/" + (Class_gameparameter.Data["actionmax"].Value +
                                                        Class_level.Data[
                                                                TSingleBehaviour<GameDataManager>.Instance.playerLev]
                                                            .ApMaxIncrease);
                            hpResBox.DoResRoll(res.Value.startNum, TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetHPNum());
                        }
                        break;
                    case (int)RollResType.RollVoucher:
                        if (res.Value.startNum < TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetVoucherNum() && res.Value.endNum >= TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetVoucherNum())
                        {
                            leafResBox.DoResRoll(res.Value.startNum, TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetVoucherNum());
                        }
                        break;
                }
            }
            TSingleBehaviour<GameDataManager>.Instance.ExUserData.mainInterface.ClearRollRes();
        }

        /// <summary>
        /// Ignores clicks while a fade runs. The map opens only when currentShop is 2 or less;
        /// otherwise a lack-of-map message shows. The EnterDungeonMap listener must be added before
        /// the transition starts, since OpenDungeonMap dispatches that event when the map is ready.
        /// </summary>
        public void ClickFightBtn(int chapterId)
        {
            if (isFade)
            {
                return;
            }

            if (TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop <= 2)
            {
                EventMgr.Instance.AddEventListener<bool>(EnumEventType.EnterDungeonMap, OnEnterDungeonMap);
                TSingleBehaviour<ManagerChangeAnimation>.Instance.Close();
                StartCoroutine(DoCloseScreen(chapterId));
            }
            else
            {
                UIManager.Instance.ShowMessageBox(false, true, TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_lackmap"));
            }
        }

        private IEnumerator DoCloseScreen(int chapterId)
        {
            // Waits until the closing transition has fully covered the screen before swapping UI.
            yield return new WaitForSeconds(TSingleBehaviour<ManagerChangeAnimation>.Instance.AnimLength());
            OpenDungeonMap(chapterId);
            yield return 0;
        }

        /// <summary>
        /// 打开地图界面
        /// </summary>
        public void OpenDungeonMap(int chapterId)
        {
            // Dispatching EnterDungeonMap after Init triggers OnEnterDungeonMap, which removes
            // itself and reopens the transition.
            UIManager.Instance.ShowUI(PanelViewName.DungeonMapPanel, result =>
            {
                ((DungeonMapPanel) result.BaseView).Init(chapterId);
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.EnterDungeonMap, true));
            }, true, -1);
        }

        /// <summary>
        /// One-shot listener: removing itself first keeps later EnterDungeonMap events from
        /// reopening the transition again.
        /// </summary>
        private void OnEnterDungeonMap(CoreEvent<bool> e)
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.EnterDungeonMap, OnEnterDungeonMap);
            TSingleBehaviour<ManagerChangeAnimation>.Instance.Open();
        }

		/// <summary>
		/// Returns false while the dungeon map panel is mid-fade; true when it is not fading or is
		/// not loaded.
		/// </summary>
		public bool CheckDungeonMapCanclick (){
			DungeonMapPanel dungeonmap = UIManager.Instance.GetUI (PanelViewName.DungeonMapPanel) as DungeonMapPanel; 
			if (dungeonmap != null) {
				return !dungeonmap.isFade;
			}
			return true;
		}
        /// <summary>
        /// Same gating as the other buttons, plus a block while the dungeon map is fading. It marks
        /// the shop tip point for the current scene, then follows the close, wait, load pattern
        /// with EnterMainScene as the one-shot event.
        /// </summary>
        public void ClickDecorationBtn()
        {
            if (isFade || !canClickBtn || !CheckDungeonMapCanclick ())
            {
                return;
            }
            canClickBtn = false;

            TipPointManager.Instance.AddTypeContant("TipPointShop", TSingleBehaviour<GameDataManager>.Instance.currentSceneName);
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

            EventMgr.Instance.AddEventListener<bool>(EnumEventType.EnterMainScene, OnEnterMainScene);
			TSingleBehaviour<ManagerChangeAnimation>.Instance.Close();
            StartCoroutine(DoEnterScene());
        }

        void OnEnterMainScene(CoreEvent<bool> e)
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.EnterMainScene, OnEnterMainScene);
            TSingleBehaviour<ManagerChangeAnimation>.Instance.Open();
        }
        IEnumerator DoEnterScene()
        {
            yield return new WaitForSeconds(TSingleBehaviour<ManagerChangeAnimation>.Instance.AnimLength());
            OpenMainScene();
            yield return 0;
        }

        /// <summary>
        /// 打开主界面
        /// </summary>
        public void OpenMainScene()
        {
            UIManager.Instance.DelAllUIExcept(new [] {PanelViewName.RookiePanel});
            TSingleBehaviour<PoolManager>.Instance.DestroyPoolExcept(new string[] {PanelViewName.RookiePanel});
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_SCENEINITEND, OnSceneInitEnd);
            TSingleBehaviour<SceneLoadManager>.Instance.StartLoadScene(TSingleBehaviour<SceneLoadManager>.Instance.Scene2D);
        }

        /// <summary>
        /// If a story is set for entering this shop, the story runs with ShowShopInterFace as a
        /// callback plus its own lambda that dispatches EnterMainScene; otherwise the shop screen
        /// opens directly.
        /// </summary>
        void OnSceneInitEnd(CoreEvent<bool> e)
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_SCENEINITEND, OnSceneInitEnd);
            if (TSingle<StoryManager>.Instance.CheckStory(EnumStoryTriggerType.EnterShopScene, TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop.ToString()))
            {
                TSingle<StoryManager>.Instance.TriggerStory(EnumStoryTriggerType.EnterShopScene, TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop.ToString(), ShowShopInterFace,
                    ()=> {
                        EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.EnterMainScene, true));
                    } 
                    );
            }
            else
            {
                ShowShopInterFace(null);
            }
        }
        /// <summary>
        /// Shows and resets the shop screen. It dispatches EnterMainScene only when value is null,
        /// which is the no-story path; with a story the other callback does that dispatch.
        /// </summary>
        private void ShowShopInterFace(DataStoryTrigger value)
        {
            UIManager.Instance.ShowUI(PanelViewName.ShopInterFace, result =>
            {
                var inter = (ShopInterFace)result.BaseView;
                inter.Init();
                inter.OnChangeSceneReSet();
                if (value == null)
                {
                    EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.EnterMainScene, true));
                }
            }, true, -1);
        }

        /// <summary>
        /// Shows a rolling medal popup for each id the illustration data marks for display.
        /// </summary>
        void ShowMedalEffect()
        {
            foreach (var IDs in TSingleBehaviour<GameDataManager>.Instance.ExUserData.illus.GetShowMedalIds())
            {
                UIManager.Instance.ShowRollMedal(IDs);
            }
        }

        /// <summary>
        /// Opens the scene chooser for the current shop and disables camera control; clicks come
        /// back one second after the box is shown.
        /// </summary>
        public void ClickChangeSceneBtn()
        {
            if (isFade || !canClickBtn || !CheckDungeonMapCanclick ())
            {
                return;
            }
            canClickBtn = false;
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

            UIManager.Instance.ShowUI(PanelViewName.ChangeSceneBox, result =>
            {
                ((ChangeSceneBox)result.BaseView).Reset(TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop, true);
                CameraController.isCanBeCtr = false;
                Invoke("ResetClickState", 1);
            }, true, -1);
        }

        /// <summary>
        /// Plays the click sound, flips mShowLvTxt, then refreshes the button state through
        /// UpdateLv.
        /// </summary>
        public void ChangeLvProgressStatus()
        {
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            mShowLvTxt = !mShowLvTxt;
            UpdateLv();
        }

        /// <summary>
        /// The handlers from here on share one pattern: return if fading, blocked or the map is
        /// fading; clear canClickBtn; play the click sound; show a panel whose callback schedules
        /// ResetClickState one second later; and turn off camera control.
        /// </summary>
        public void ClickAdvertBtn()
        {
            if (isFade || !canClickBtn || !CheckDungeonMapCanclick ())
            {
                return;
            }
            canClickBtn = false;
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

            UIManager.Instance.ShowUI(PanelViewName.AdvertPanel, result =>
            {
                ((AdvertPanel)result.BaseView).Init();
                Invoke("ResetClickState", 1);
            }, true, -1);
            CameraController.isCanBeCtr = false;
        }

        public void ClickInfEnergyBtn()
        {
            if (isFade || !canClickBtn || !CheckDungeonMapCanclick ())
            {
                return;
            }
            canClickBtn = false;
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

            UIManager.Instance.ShowUI(PanelViewName.InfenergyPanel, result =>
            {
                ((InfenergyPanel)result.BaseView).Init();
                Invoke("ResetClickState", 1);
            }, true, -1);
            CameraController.isCanBeCtr = false;
        }

        /// <summary>
        /// Blocks clicks and plays the sound, but opens no panel and schedules no ResetClickState.
        /// </summary>
        public void ClickUpgradeBtn()
        {
            if (isFade || !canClickBtn || !CheckDungeonMapCanclick ())
            {
                return;
            }
            canClickBtn = false;
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
        }

        public void ClickMallBtn()
        {
            if (isFade || !canClickBtn || !CheckDungeonMapCanclick ())
            {
                return;
            }
            canClickBtn = false;
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

            UIManager.Instance.ShowUI(PanelViewName.ShoppingMall, result =>
            {
                ((ShoppingMallPanel)result.BaseView).InitPanel(0);
                Invoke("ResetClickState", 1);
            }, true, -1);
            CameraController.isCanBeCtr = false;
        }

        public void ClickPiggyBtn()
        {
            if (isFade || !canClickBtn || !CheckDungeonMapCanclick ())
            {
                return;
            }
            canClickBtn = false;
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

            UIManager.Instance.ShowUI(PanelViewName.PiggyBankPanel, result =>
            {
                ((PiggyBankPanel)result.BaseView).Init();
                Invoke("ResetClickState", 1);
            }, true, -1);
            CameraController.isCanBeCtr = false;
        }

        /// <summary>
        /// Opens the same NotiveGiftPanel as ClickNotiveGiftBtn; only the button that triggers it
        /// differs.
        /// </summary>
        public void ClickGrowUpButton()
        {
            if (isFade || !canClickBtn || !CheckDungeonMapCanclick ())
            {
                return;
            }
            canClickBtn = false;
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            UIManager.Instance.ShowUI(PanelViewName.NotiveGiftPanel, result =>
            {
                ((NotiveGiftPanel)result.BaseView).Init();
                Invoke("ResetClickState", 1);
            }, true, -1);
            CameraController.isCanBeCtr = false;
        }

        public void ClickNotiveGiftBtn()
        {
            if (isFade || !canClickBtn || !CheckDungeonMapCanclick ())
            {
                return;
            }
            canClickBtn = false;
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            UIManager.Instance.ShowUI(PanelViewName.NotiveGiftPanel, result =>
            {
                ((NotiveGiftPanel)result.BaseView).Init();
                Invoke("ResetClickState", 1);
            }, true, -1);

            CameraController.isCanBeCtr = false;
        }

        /// <summary>
        /// Locked features do not block clicks: the handler shows a rolling hint near the button,
        /// with the unlock level taken from the unlock table keyed by the function id as a string.
        /// </summary>
        public void ClickHandBookBtn()
        {
            if (isFade || !canClickBtn || !CheckDungeonMapCanclick ())
            {
                return;
            }
            if (CheckFuncitionUnLock(FunctionID.handbook))
            {
                canClickBtn = false;
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                UIManager.Instance.ShowUI(PanelViewName.HandBookPanel, result =>
                    {
                        ((HandBookPanel) result.BaseView).Init();
                        Invoke("ResetClickState", 1);
                    }, true, -1);
            }
            else
            {
                UIManager.Instance.ShowRollWord(
                    string.Format(
                        TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_unlockcondition"),
                        Class_unlock.Data[((int) FunctionID.handbook).ToString()].unlocklevel.ToString()),
                    handBookBtn.transform);
            }
        }

        /// <summary>
        /// Achievement and seven-day panels take no Init call; the shown callback only schedules
        /// the click reset.
        /// </summary>
        public void ClickAchieveBtn()
        {
            if (isFade || !canClickBtn || !CheckDungeonMapCanclick ())
            {
                return;
            }
            if (CheckFuncitionUnLock(FunctionID.Achievement))
            {
                canClickBtn = false;
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

                UIManager.Instance.ShowUI(PanelViewName.AchievePanel, result =>
                    {
                        Invoke("ResetClickState", 1);
                    }, true, -1);
                CameraController.isCanBeCtr = false;
            }
            else
            {
                UIManager.Instance.ShowRollWord(
                    string.Format(
                        TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_unlockcondition"),
                        Class_unlock.Data[((int) FunctionID.Achievement).ToString()].unlocklevel.ToString()),
                    achieveBtn.transform);
            }
        }

        /// <summary>
        /// Uses the same unlock-plus-time-window test that sets the button's visibility, so an
        /// expired seven-day event shows the unlock hint.
        /// </summary>
        public void ClickSevenDayBtn()
        {
            if (isFade || !canClickBtn || !CheckDungeonMapCanclick ())
            {
                return;
            }
            if (CheckSevenDayFunction())
            {
                canClickBtn = false;
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

                UIManager.Instance.ShowUI(PanelViewName.SevenDayPanel, result =>
                    {
                        Invoke("ResetClickState", 1);
                    }, true, -1);
                CameraController.isCanBeCtr = false;
            }
            else
            {
                UIManager.Instance.ShowRollWord(
                    string.Format(
                        TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_unlockcondition"),
                        Class_unlock.Data[((int) FunctionID.SevenDayMission).ToString()].unlocklevel.ToString()),
                    sevenDayBtn.transform);
            }
        }

        /// <summary>
        /// Uses ShowUILineUp instead of ShowUI, and also closes the admission panel.
        /// </summary>
        private void ClickNoticeBtn()
        {
            if (isFade || !canClickBtn || !CheckDungeonMapCanclick ())
            {
                return;
            }
            canClickBtn = false;
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

            UIManager.Instance.ShowUILineUp(PanelViewName.NoticPanel, result =>
            {
                Invoke("ResetClickState", 1);
            });

            admissionPanel.SetActive(false);
        }

        private void ClickSetBtn()
        {
            if (isFade || !canClickBtn || !CheckDungeonMapCanclick ())
            {
                return;
            }
            canClickBtn = false;
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

            UIManager.Instance.ShowUI(PanelViewName.SetPanel, result =>
            {
                ((SetPanel)result.BaseView).Init(0);
                Invoke("ResetClickState", 1);
            }, true, -1);
            admissionPanel.SetActive(false);
            CameraController.isCanBeCtr = false;
        }

        private void ClickMailBtn()
        {
            if (isFade || !canClickBtn || !CheckDungeonMapCanclick ())
            {
                return;
            }
            canClickBtn = false;
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

            UIManager.Instance.ShowUI(PanelViewName.EmailView, result =>
            {
                Invoke("ResetClickState", 1);
            }, true, -1);

            CameraController.isCanBeCtr = false;
        }

        /// <summary>
        /// 签到界面
        /// </summary>
        private void ClickCheckInBtn()
        {
            if (isFade || !canClickBtn || !CheckDungeonMapCanclick ())
            {
                return;
            }
            if (CheckFuncitionUnLock(FunctionID.SignIn))
            {
                canClickBtn = false;
                isBkIn = false;
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

                FadeOut(() =>
                    {
                        UIManager.Instance.ShowUI(PanelViewName.CheckInPanel, result =>
                        {
                            Invoke("ResetClickState", 1);
                        }, true, -1);
                    });

                admissionPanel.SetActive(false);
            }
            else
            {
                UIManager.Instance.ShowRollWord(
                    string.Format(
                        TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_unlockcondition"),
                        Class_unlock.Data[((int) FunctionID.SignIn).ToString()].unlocklevel.ToString()),
                    checkInBtn.transform);
            }
        }

        /// <summary>
        /// Resets isBkIn like sign-in, but opens the daily panel directly without a fade-out.
        /// </summary>
        public void ClickDailyBtn()
        {
            if (isFade || !canClickBtn || !CheckDungeonMapCanclick ())
            {
                return;
            }
            if (CheckFuncitionUnLock(FunctionID.DailyMission))
            {
                canClickBtn = false;
                isBkIn = false;
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

                    UIManager.Instance.ShowUI(PanelViewName.DailyTaskPanel, result =>
                    {
                        Invoke("ResetClickState", 1);
                    }, true, -1);
            }
            else
            {
                UIManager.Instance.ShowRollWord(
                    string.Format(
                        TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_unlockcondition"),
                        Class_unlock.Data[((int) FunctionID.DailyMission).ToString()].unlocklevel.ToString()),
                    dailyBtn.transform);
            }
        }

        /// <summary>
        /// Uses isFade to lock the screen while the admission panel slides in; the panel must be
        /// active before the coroutine gets its Animation.
        /// </summary>
        public void ClickAdmissionBtn()
        {
            if (isFade || !canClickBtn || !CheckDungeonMapCanclick ())
            {
                return;
            }
            isFade = true;
            canClickBtn = false;
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

            admissionPanel.SetActive(true);
            StartCoroutine(admissionFadeIn());
        }

        /// <summary>
        /// Only isFade is checked, so closing works even while canClickBtn is false, for example
        /// during the click-reset delay.
        /// </summary>
        public void ClickCloseAdmission()
        {
            if (isFade)
            {
                return;
            }
            isFade = true;
            canClickBtn = false;
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

            StartCoroutine(admissionFadeOut());
        }

        /// <summary>
        /// Before the slide-in, the sign-in button is disabled and tinted gray when the function is
        /// locked, or enabled and white otherwise, so its look matches the unlock state each time
        /// the panel opens.
        /// </summary>
        IEnumerator admissionFadeIn()
        {
            if (!CheckFuncitionUnLock(FunctionID.SignIn))
            {
                checkInBtn.interactable = false;
                var images = checkInBtn.GetComponentsInChildren<Image>();
                foreach (var img in images)
                {
                    img.color = Color.gray;
                }
            }
            else
            {
                checkInBtn.interactable = true;
                var images = checkInBtn.GetComponentsInChildren<Image>();
                foreach (var img in images)
                {
                    img.color = Color.white;
                }
            }
            Animation anim = admissionPanel.GetComponent<Animation>();
            anim.Play(admissionInName);
            // Flags are cleared only after the clip length plus one frame, keeping every button
            // blocked during the slide.
            yield return new WaitForSeconds(anim[admissionInName].length);
            yield return 1;
            isFade = false;
            canClickBtn = true;
        }

        /// <summary>
        /// Plays the slide-out, then deactivates the panel and frees clicks before the final frame
        /// yield.
        /// </summary>
        IEnumerator admissionFadeOut()
        {
            Animation anim = admissionPanel.GetComponent<Animation>();
            anim.Play(admissionOutName);
            yield return new WaitForSeconds(anim[admissionOutName].length);
            admissionPanel.SetActive(false);
            isFade = false;
            canClickBtn = true;
            yield return 1;
        }
    }
}
