using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Component;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.WatchAd;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UpSDK;
using Assets.Scripts.Utils;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.AdvertMent
{
    /// <summary>
    /// 广告界面: free rewards for watching adverts. The slots are ExUserData.advert's
    /// AdvertSlotData (one a Class_advertisement row, taken in order); the next slot not yet done
    /// is offered, after the cooldown the server set. Only a watched advert that the server
    /// confirms (C2S_WatchAd of type MAINAD) gives its reward.
    /// </summary>
    public class AdvertPanel : UI_Panel_Base
    {
        public Text titleText;
        public Text contentText;

        /// <summary>
        /// 已看次数 "watched/all"
        /// </summary>
        public Text countText;

        /// <summary>
        /// 下一个奖励
        /// </summary>
        public Image rewardIcon;
        public Text rewardNum;

        public Button adBtn;
        public Text adBtnText;

        /// <summary>
        /// 冷却倒计时, shown while the server's cooldown runs
        /// </summary>
        public CoolDownText coolDownText;

        /// <summary>
        /// Shown when every slot of the day is done.
        /// </summary>
        public GameObject doneTip;

        public Button closeBtn;

        /// <summary>
        /// Click lock; false until the fade-in ends and while an advert or a reply is awaited.
        /// </summary>
        private bool canClickBtn;

        private AdvertSlotData curSlot;

        private void Awake()
        {
            canClickBtn = false;
            adBtn.onClick.AddListener(ClickAdBtn);
            closeBtn.onClick.AddListener(ClickCloseBtn);
            SetTextLanguage();
        }

        private void OnDestroy()
        {
            adBtn.onClick.RemoveListener(ClickAdBtn);
            closeBtn.onClick.RemoveListener(ClickCloseBtn);
            EventMgr.Instance.RemoveEventListener<DataADCallBack>(EnumEventType.ET_AD_RESULT, OnAdPlayEnd);
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_WatchAd, OnRegisterWatchAd);
        }

        public void SetTextLanguage()
        {
            titleText.text = LanguageManager.Instance.GetLanguageStr("advertisement_icon");
            contentText.text = LanguageManager.Instance.GetLanguageStr("Goto_free");
            adBtnText.text = LanguageManager.Instance.GetLanguageStr("Goto_free");
        }

        public void Init()
        {
            ResetView();
            // Paired with Advertisement_PageClose in OnFadeOutEnd.
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Advertisement_PageOnen, true));
        }

        public override void OnFadeInEnd()
        {
            canClickBtn = true;
        }

        /// <summary>
        /// Shows the watched count, the next slot's reward and the cooldown.
        /// </summary>
        public void ResetView()
        {
            DataAdvert advert = TSingleBehaviour<GameDataManager>.Instance.ExUserData.advert;
            countText.text = advert.GetCurAdNumber() + "/" + advert.GetAdNum();
            curSlot = advert.GetAdvertSlotData().Values.Where(slot => !slot.isDone).OrderBy(slot => slot.index).FirstOrDefault();

            doneTip.SetActive(curSlot == null);
            adBtn.gameObject.SetActive(curSlot != null);
            rewardIcon.gameObject.SetActive(curSlot != null);
            if (curSlot == null)
            {
                rewardNum.text = string.Empty;
                coolDownText.Stop();
                coolDownText.gameObject.SetActive(false);
                return;
            }

            if (Class_item.Data.ContainsKey(curSlot.item.itemId.ToString()))
            {
                rewardIcon.sprite = PoolManager.Instance.Spawn(Class_item.Data[curSlot.item.itemId.ToString()].Icon, PanelViewName.AdvertPanel, typeof(Sprite), false) as Sprite;
            }
            rewardNum.text = curSlot.item.itemNum.ToString();

            // The cooldown is a server time (seconds since 1970), 0 when there is none.
            bool isCoolDown = advert.GetCoolDownTime() > Util.GetCurServerTime;
            adBtn.interactable = !isCoolDown;
            coolDownText.gameObject.SetActive(isCoolDown);
            if (isCoolDown)
            {
                coolDownText.ResetTime(advert.GetCoolDownTime(), ResetView);
            }
            else
            {
                coolDownText.Stop();
            }
        }

        public void ClickAdBtn()
        {
            if (isFadeEnd && canClickBtn && curSlot != null && adBtn.interactable)
            {
                canClickBtn = false;
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                PlayAdvert();
            }
        }

        /// <summary>
        /// The result listener is added before the advert is shown so the result is always caught.
        /// </summary>
        public void PlayAdvert()
        {
            EventMgr.Instance.AddEventListener<DataADCallBack>(EnumEventType.ET_AD_RESULT, OnAdPlayEnd);
            TSingle<UPSDKManager>.Instance.ShowRewardAD("main_ad_" + GameDataManager.Instance.ExUserData.advert.GetCurAdNumber(), curSlot.adId);
        }

        private void OnAdPlayEnd(CoreEvent<DataADCallBack> e)
        {
            // One-shot listener.
            EventMgr.Instance.RemoveEventListener<DataADCallBack>(EnumEventType.ET_AD_RESULT, OnAdPlayEnd);
            if (e.Data.Result)
            {
                // Registered before sending so the reply cannot arrive unheard.
                TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_WatchAd, OnRegisterWatchAd);
                Data_C2S_WatchAd data = new Data_C2S_WatchAd();
                data.adType = (int)AdvertType.MAINAD;
                data.isDone = e.Data.Result;
                TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_WatchAd(data));
            }
            else
            {
                // An advert not watched to the end gives nothing and frees the button.
                canClickBtn = true;
            }
        }

        public void OnRegisterWatchAd(IData tempData)
        {
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_WatchAd, OnRegisterWatchAd);
            Data_S2C_WatchAd data = tempData as Data_S2C_WatchAd;
            if (data.IsSuccess)
            {
                DataAdvert advert = TSingleBehaviour<GameDataManager>.Instance.ExUserData.advert;
                RewardItemInfo reward = new RewardItemInfo();
                reward.id = curSlot.item.itemId;
                reward.count = curSlot.item.itemNum;
                // Only the main advert count and cooldown come from this reply.
                advert.DoAdDataChange(data.GetAdWatchCount, data.GetAdCooldown, advert.GetLevelAdNumber(), advert.GetResetTime());
                ResetView();
                UIManager.Instance.ShowGetRewardsBox(new List<RewardItemInfo> { reward }, null);
            }
            else
            {
                UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("advert_none"), adBtn.transform);
            }
            canClickBtn = true;
        }

        public void ClickCloseBtn()
        {
            if (isFadeEnd && canClickBtn)
            {
                canClickBtn = false;
                FadeOut();
            }
        }

        /// <summary>
        /// Sends the page-close event, gives camera control back, and removes this panel.
        /// </summary>
        public override void OnFadeOutEnd()
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Advertisement_PageClose, true));
            CameraController.isCanBeCtr = true;
            UIManager.Instance.DelUI(PanelViewName.AdvertPanel);
        }
    }
}
