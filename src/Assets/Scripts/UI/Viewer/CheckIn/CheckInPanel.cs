/*
 * Shows the monthly sign-in calendar plus an optional rewarded-video button for an extra sign-in
 * reward. Start resets itemDatas to blank DontCheck slots. InitData then marks them in order as
 * Done, CanCheck, FreeCheck and PayCheck from the player's sign-in counts. InitItems creates one
 * CheckInItem per sign table row and stores it in the matching slot for ReSetItems. Clicks stay
 * blocked until the fade-in clip has played. A watched video is reported to the server through a
 * one-shot reply handler, and a successful reply shows the reward box and rechecks the ad button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.GameServer;
using MessageRegister = Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.Content.WatchAd;
using Assets.Scripts.Statistics;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UI.Enum;
using Assets.Scripts.Utils;
using Assets.Scripts.UpSDK;
using Assets.Plugins.Common;
using UDCore.UD.Single;
using UDCore.UD.Unity;

namespace Assets.Scripts.UI.Viewer.CheckIn
{
    public class CheckInPanel : UI_Panel_Base
    {
        private List<Class_sign> listCheckIn;
        public GameObject tmpItem;
        public Transform grid;
        public Button closeBtn;
        public Text leftTip;
        public Text rightTip;
        public Text title;
        public Text freeText;
        public Button adBtn;
        public Text adText;
        public Image adRewardIcon;
        public Text adRewardNum;
        public Animation adAnim;

        /// <summary>
        /// Invoked from OnFadeOutEnd, when set, just before the panel is removed.
        /// </summary>
        [HideInInspector]
        public Action FadeOutCallBack;

        //預設28天/月
        private int CheckNumPreMonth = 28;
        // 每月免費簽到次數
        private int freeCheckPerMonth;
        // 每日花鑽簽到次數
        private int diamondCheckPerDay;

        //用于存放读表读到的数据
        private List<CheckInItemData> itemDatas = new List<CheckInItemData>();
        //用于存放CheckInItemType的总数
        private int InItemDataCounter = 0;

        private void Start()
        {
            SetTextLanguage();

            // Both limits start at 0 before InitData subtracts the player's used counts from them.
            freeCheckPerMonth = 0;
            diamondCheckPerDay = 0;
            closeBtn.onClick.AddListener(ClickCloseButton);
            // ClearData must run before InitData, which writes into itemDatas by index, and
            // InitItems reads those slots afterwards.
            ClearData();
            InitData();
            InitItems();
            // ResetAdBtn sets showAdBtn before the DoFadeIn coroutine, started next, reads it.
            ResetAdBtn();

            StartCoroutine(DoFadeIn());

            //广告页面打开
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Advertisement_PageOnen, true));
        }

        void Awake()
        {
            // 初始化
            canClickBtn = false;
            adBtn.onClick.AddListener(ClickAdBtn);
        }

        void OnDestroy()
        {
            // Removes the button handler, the ad-result listener and the server callback so none
            // of them reaches this panel after it is destroyed.
            adBtn.onClick.RemoveListener(ClickAdBtn);
            EventMgr.Instance.RemoveEventListener<DataADCallBack>(EnumEventType.ET_AD_RESULT, OnAdPlayEnd);
            TSingle<ServerManager>.Instance.UnRegisterCallBack(MessageRegister.EnumMessageID.S2C_WatchAd, OnRegisterWatchAd);
        }

        #region 继承接口
        public override EnumUILayer Layer
        {
            // Puts this panel on the Tip UI layer.
            get { return EnumUILayer.Tip; }
        }
        #endregion 继承接口

        IEnumerator DoFadeIn()
        {
            // Waits the full length of the fade-in clip before clicks are allowed.
            yield return new WaitForSeconds(anim[fadeIn].length);
            isFadeEnd = true;
            canClickBtn = true;
            yield return 0;
            // The ad-result listener is only added when the ad button is shown.
            if (showAdBtn)
            {
                EventMgr.Instance.AddEventListener<DataADCallBack>(EnumEventType.ET_AD_RESULT, OnAdPlayEnd);
                adAnim.Play();
            }

            //签到可以关闭了
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.CheckInAutoReady, true));
        }

        public void SetTextLanguage()
        {
            title.text = LanguageManager.Instance.GetLanguageStr("sign_title");
            freeText.text = LanguageManager.Instance.GetLanguageStr("sign_free");
            adText.text = LanguageManager.Instance.GetLanguageStr("SignRewardText");
        }

        private bool showAdBtn;
        private bool canClickBtn;
        /// <summary>
        /// Shows the ad button only if a sign-in ad is still allowed. When shown, the reward amount
        /// and item icon come from the SignAdsReward and SignAdsRewardType parameters and a
        /// button-show is logged. When hidden, the ad-result listener is removed and the button
        /// animation stops. It is called again after each reward, so the button can hide then.
        /// </summary>
        private void ResetAdBtn()
        {
            showAdBtn = GameDataManager.Instance.ExUserData.advert.CanDoSignAd();
            adBtn.gameObject.SetActive(showAdBtn);

            if (showAdBtn)
            {
                adRewardNum.text = Class_gameparameter.Data["SignAdsReward"].Value.ToString();
                int signId = Class_gameparameter.Data["SignAdsRewardType"].Value;
                adRewardIcon.sprite = PoolManager.Instance.Spawn(Class_item.Data[signId.ToString()].Icon, PanelViewName.MainInterFace, typeof(Sprite)) as Sprite;
                TSingle<StaticsManager>.Instance.AdShow(4);
                RangersAppLogSDK.statAdButtonShow("激励视频", "每日签到", "签到奖励");
            }
            else
            {
                EventMgr.Instance.RemoveEventListener<DataADCallBack>(EnumEventType.ET_AD_RESULT, OnAdPlayEnd);
                adAnim.Stop();
            }
        }

        /// <summary>
        /// 重置item的数据
        /// <para>因为数据会互相冲掉，所以提供一个重设修改数据的接口</para>
        /// </summary>
        /// <param name="checkInItemData"> 需要重置的数据 (按引用传递，递归时已确保唯一性)</param>
        /// <param name="checkInItemType"> 需要修改为什么状态 (按值传递，不存在数据互相覆盖情况)</param>
        private void ResetItemData(CheckInItemData checkInItemData, CheckInItemType checkInItemType)
        {
            // Changes the shared slot object in place, then advances InItemDataCounter so the next
            // call fills the next slot.
            checkInItemData.itemType = checkInItemType;
            InItemDataCounter++;
        }

        private void ClearData()
        {
            itemDatas.Clear();
            InItemDataCounter = 0;
            // Each new entry starts in the DontCheck state.
            for (int i = 0; i < CheckNumPreMonth; i++)
            {
                itemDatas.Add(new CheckInItemData());
            }
        }
        //读表数据
        public void InitData()
        {
            Util.GetDateTimeFrom1970Ticks(Util.GetCurServerTime);

            //决定读表28，29，30，31
            listCheckIn = TSingle<PoolGameData>.Instance.Get28SignData();
            CheckNumPreMonth = listCheckIn.Count;

            InItemDataCounter = 0;

            //freeCheckPerMonth表示 每月可以（花钱）获得的次数
            int paySignCount = freeCheckPerMonth - GameDataManager.Instance.GetDataCheckIn.monthlyFreeSignCount;
            // Counts are clamped at zero, so a used count above its limit yields no slots; for
            // example, a limit of 0 with 2 used gives -2, which becomes 0.
            paySignCount = paySignCount >= 0 ? paySignCount : 0;

            //diamondCheckPerDay表示 每日可以（花钻石）获得的次数
            int diamondSignCount = diamondCheckPerDay - GameDataManager.Instance.GetDataCheckIn.paySignCount;
            diamondSignCount = diamondSignCount >= 0 ? diamondSignCount : 0;

            //freeSignCount表示 以前欠下的免费次数
            int freeSignCount = 1 - GameDataManager.Instance.GetDataCheckIn.freeSignCount;
            // At most one free sign-in: a stored freeSignCount of 0 gives 1, and 1 or more gives
            // 0.
            freeSignCount = freeSignCount >= 0 ? freeSignCount : 0;

            // A pending free sign-in clears the paid and diamond counts, and paid slots clear
            // diamond slots, so only one kind of open slot is ever shown.
            if (freeSignCount > 0)
            {
                paySignCount = 0;
                diamondSignCount = 0;
            }
            else if (paySignCount > 0)
            {
                diamondSignCount = 0;
            }
            //已经完成的次数
            int doneCount = GameDataManager.Instance.GetDataCheckIn.totalSignCount;
            leftTip.text = string.Format(LanguageManager.Instance.GetLanguageStr("sign_signindays"), doneCount);
            // Shows the paid count after the priority rule, so it reads 0 while a free sign-in is
            // pending.
            rightTip.text = string.Format(LanguageManager.Instance.GetLanguageStr("sign_signintimes"), paySignCount);

            //已完成的
            for (int i = 0; i < doneCount; i++)
            {
                ResetItemData(itemDatas[InItemDataCounter], CheckInItemType.Done);
            }

            //可签到的（免费）
            for (int i = 0; i < freeSignCount; i++)
            {
                ResetItemData(itemDatas[InItemDataCounter], CheckInItemType.CanCheck);
            }

            //可签到的（花钱）
            for (int i = 0; i < paySignCount; i++)
            {
                // Paid slots get the FreeCheck state, and diamond slots below get PayCheck.
                ResetItemData(itemDatas[InItemDataCounter], CheckInItemType.FreeCheck);
            }

            //可签到的（钻石）
            for (int i = 0; i < diamondSignCount; i++)
            {
                ResetItemData(itemDatas[InItemDataCounter], CheckInItemType.PayCheck);
            }
        }

        private void InitItems()
        {
            // Items are paired with itemDatas by index, so itemDatas needs at least as many
            // entries as the table has rows.
            for (int i = 0; i < listCheckIn.Count; i++)
            {
                GameObject tempObj = Instantiate(tmpItem, grid);
                //刷新Item
                tempObj.GetComponent<CheckInItem>().Init(listCheckIn[i], itemDatas[i].itemType, this);

                //触发按钮的时候需要拿到对应的预制体（挂载的脚本控制）
                itemDatas[i].inItem = tempObj.GetComponent<CheckInItem>();
            }
        }

        /// <summary>触发界面的刷新，散修Item的数据</summary>
        public void ReSetItems()
        {
            // Re-initialises the existing items through their stored references without creating
            // new ones, so it only works after InitItems has filled inItem.
            for (int i = 0; i < itemDatas.Count; i++)
            {
                itemDatas[i].inItem.Init(listCheckIn[i], itemDatas[i].itemType, this);
            }
        }

        void ClickAdBtn()
        {
            // canClickBtn is cleared at once so repeated taps start only one video.
            if (isFadeEnd && canClickBtn)
            {
                canClickBtn = false;
                PlayAdvert();
            }
        }

        public void PlayAdvert()
        {
            var sourceBtn = "main_ad_";
            Debug.Log("开始看视频：" + sourceBtn + GameDataManager.Instance.ExUserData.advert.GetCurAdNumber());
            TSingle<UPSDKManager>.Instance.ShowRewardAD(sourceBtn + GameDataManager.Instance.ExUserData.advert.GetCurAdNumber(), 9);
            // Clicks come back after one second through ResetClickState, whether or not the video
            // result has arrived yet.
            Invoke("ResetClickState", 1f);
            RangersAppLogSDK.statAdButtonClick("激励视频", "每日签到", "签到奖励");
            RangersAppLogSDK.statAdShow("激励视频", "每日签到", "签到奖励");
        }

        private void ResetClickState()
        {
            canClickBtn = true;
        }

        private void OnAdPlayEnd(CoreEvent<DataADCallBack> e)
        {
            Debug.Log("看完视频了：" + e.Data.AdLabel + "   result = " + e.Data.Result);
            // Only a finished video is reported to the server; a failed one just re-enables
            // clicks.
            if (e.Data.Result)
            {
                GameDataManager.Instance.GetDataItem.ResetLastHPNum();
                // Registered before the send so the reply has a handler.
                TSingle<ServerManager>.Instance.RegisterCallBack(MessageRegister.EnumMessageID.S2C_WatchAd, OnRegisterWatchAd);
                Data_C2S_WatchAd msg = new Data_C2S_WatchAd();
                msg.adType = 4;
                msg.isDone = e.Data.Result;
                TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_WatchAd(msg));
                RangersAppLogSDK.statAdShowEnd("激励视频", "每日签到", "签到奖励", "success");
            }
            else
            {
                canClickBtn = true;
                RangersAppLogSDK.statAdShowEnd("激励视频", "每日签到", "签到奖励", "fail");
            }
        }

        public void OnRegisterWatchAd(IData tempData)
        {
            // One-shot: the handler removes itself on the first reply.
            TSingle<ServerManager>.Instance.UnRegisterCallBack(MessageRegister.EnumMessageID.S2C_WatchAd, OnRegisterWatchAd);
            Data_S2C_WatchAd data = tempData as Data_S2C_WatchAd;
            if (data.IsSuccess)
            {
                // On success the stored sign-ad count is updated from the reply, and one reward of
                // SignAdsReward units of item SignAdsRewardType is shown. Closing that box
                // rechecks the ad button and re-enables clicks.
                GameDataManager.Instance.ExUserData.advert.DoSignAdDataChange(data.GetSignAdWatchcount);
                //发奖励
                List<RewardItemInfo> rewardItemInfos = new List<RewardItemInfo>();
                RewardItemInfo rewardItemInfo = new RewardItemInfo();
                rewardItemInfo.id = Class_gameparameter.Data["SignAdsRewardType"].Value;
                rewardItemInfo.count = Class_gameparameter.Data["SignAdsReward"].Value;
                rewardItemInfos.Add(rewardItemInfo);
                UIManager.Instance.ShowGetRewardsBox(rewardItemInfos, () =>
                {
                    ResetAdBtn();
                    canClickBtn = true;
                });
            }
            else
            {
                // On failure a rolling message appears at the ad button and clicks are re-enabled.
                UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("advert_none"), adBtn.transform);
                canClickBtn = true;
            }
        }

        /// <summary>
        /// Sends the page-close event that pairs with the page-open event from Start, runs
        /// FadeOutCallBack if set, then removes the panel.
        /// </summary>
        public override void OnFadeOutEnd()
        {            
            //广告页面关闭
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Advertisement_PageClose, true));

            if (FadeOutCallBack != null)
            {
                FadeOutCallBack();
            }
            UIManager.Instance.DelUI(PanelViewName.CheckInPanel);
        }

        void ClickCloseButton()
        {
            if (isFadeEnd && canClickBtn)
            {
                // Clicks are blocked at once so a double tap cannot start FadeOut twice.
                canClickBtn = false;
                //点击按钮音效
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                FadeOut();
            }
        }
    }


    //签到的数据
    public class CheckInItemData
    {
        public CheckInItemType itemType;    // 当前的状态
        public CheckInItem inItem;          // 记录预制体

        public CheckInItemData()
        {
            // Slots that InitData never reaches keep this DontCheck state.
            itemType = CheckInItemType.DontCheck;
        }
    }
}
