/*
 * Runs the panel that grants a period of infinite energy, paid either with an item or by watching
 * a rewarded ad. Init fills in the offer from the current energy entry and starts OnFadeEnd, which
 * enables the buttons once the fade-in ends. The shared canClickBtn flag is cleared on each
 * accepted tap and set again when a flow ends or fails. Both payment paths send a server request
 * and drop their one-shot reply callback when it arrives. On success they run OnDoInfEnergy, which
 * plays the claim animation and then closes the panel through ClickCloseBtn.
 */
using Assets.Plugins.Common;
using Assets.Scripts.Component;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.TakeInfinityHP;
using Assets.Scripts.GameServer.Content.WatchAd;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.Statistics;
using Assets.Scripts.UI.Component.Effect;
using Assets.Scripts.UI.Data;
using Assets.Scripts.UI.Viewer.AdvertMent;
using Assets.Scripts.UI.Viewer.ShoppingMall;
using Assets.Scripts.UpSDK;
using System.Collections;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Infenergy
{
    public class InfenergyPanel : UI_Panel_Base
    {
        public Image costImage;
        public Text costNum;
        public Button getBtn;
        public Button adBtn;
        public Button closeBtn;
        public Text timeText;
        public Text contentText;
        public Text clickText;
        public Text titleText;
        public Text btnText;
        public string idleName;
        public TemplateEffectCachePlay effect;
        public Animation slotAnim;
        public string slotIdleAnim;
        public string slotClickAnim;
        public string slotIdleEffect;
        public string slotClickEffect;
        /// <summary>
        /// Gates every button: it stays false until the fade-in coroutine finishes, and again while
        /// a request, ad or claim animation is running, so repeated taps can't send duplicate
        /// requests.
        /// </summary>
        private bool canClickBtn;

        private energyDataSlot curInfEnergy;

        private void Awake()
        {
            canClickBtn = false;
            getBtn.onClick.AddListener(ClickGetBtn);
            adBtn.onClick.AddListener(ClickAdBtn);
            closeBtn.onClick.AddListener(ClickCloseBtn);
            SetTextLanguage();
        }

        private void OnDestroy()
        {
            getBtn.onClick.RemoveListener(ClickGetBtn);
            adBtn.onClick.RemoveListener(ClickAdBtn);
            closeBtn.onClick.RemoveListener(ClickCloseBtn);
            // The ad reply callback is also removed here, in case the panel is destroyed while
            // that reply is still pending.
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_WatchAd, new System.Action<IData>(OnRegisterWatchAd));
        }

        public void SetTextLanguage()
        {
            clickText.text = LanguageManager.Instance.GetLanguageStr("infenergy_click");
            titleText.text = LanguageManager.Instance.GetLanguageStr("infenergy_des");
            btnText.text = LanguageManager.Instance.GetLanguageStr("Goto_free");
        }

        public void Init()
        {
            // Looks up the offer for the manager's current energy id; if it is null, the time and
            // description are left blank.
            curInfEnergy = InfenergyManager.Instance.GetEnergyDatas()[InfenergyManager.Instance.GetCurEnergyId];
            if (curInfEnergy != null)
            {
                timeText.text = curInfEnergy.timeText;
                contentText.text = LanguageManager.Instance.GetLanguageStr(curInfEnergy.descText);
                costNum.text = curInfEnergy.costNum.ToString();
                costImage.sprite = PoolManager.Instance.Spawn(Class_item.Data[curInfEnergy.costId.ToString()].Icon, PanelViewName.MainInterFace, typeof(Sprite), false) as Sprite;
            }
            else
            {
                timeText.text = string.Empty;
                contentText.text = string.Empty;
            }
            // Both payment buttons are hidden while infinite energy is already active, which
            // leaves only close.
            getBtn.gameObject.SetActive(!InfenergyManager.Instance.CheckisInfEnergy);
            adBtn.gameObject.SetActive(!InfenergyManager.Instance.CheckisInfEnergy);
            StartCoroutine(OnFadeEnd());
            StaticsManager.Instance.AdShow(5);
            // Announces that an ad page opened; OnFadeOutEnd sends the matching close event.
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Advertisement_PageOnen, true));
        }

        public void ClickCloseBtn()
        {
            // Ignores taps until the fade has ended and clicks are enabled. It clears the flag
            // first so a second tap can't start another fade-out.
            if (isFadeEnd && canClickBtn)
            {
                canClickBtn = false;
                FadeOut();
            }
        }

        public void ClickGetBtn()
        {
            if (isFadeEnd && canClickBtn)
            {
                canClickBtn = false;
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                // The offer is affordable when the owned count is at least the cost. With a cost
                // of 50, owning 50 sends the request, while owning 49 shows the choice to buy or
                // watch an ad instead.
                if (curInfEnergy.costNum <= GameDataManager.Instance.GetDataItem.GetItemCount(curInfEnergy.costId))
                {
                    DoTakeInfEnery();
                }
                else
                {
                    // Both choices first remove this panel through OnFadeOutEnd, then open either
                    // the shopping mall with InitPanel(0) or the ad panel.
                    UIManager.Instance.ShowMessageBoxAndName(true, LanguageManager.Instance.GetLanguageStr("tipsbox_nodiamond"), () =>
                    {
                        OnFadeOutEnd();
                        UIManager.Instance.ShowUI(PanelViewName.ShoppingMall, (result) =>
                        {
                            (result.BaseView as ShoppingMallPanel).InitPanel(0);
                        }, true);
                    }, () =>
                    {
                        OnFadeOutEnd();
                        UIManager.Instance.ShowUI(PanelViewName.AdvertPanel, (result) =>
                        {
                            (result.BaseView as AdvertPanel).Init();
                        }, true);
                    }, LanguageManager.Instance.GetLanguageStr("Goto_buy"), LanguageManager.Instance.GetLanguageStr("Goto_free"));
                }
            }
        }
        public void DoTakeInfEnery()
        {
            // The reply handler is registered before the request is sent, and it removes itself
            // when the reply arrives.
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_TakeInfinityHP, new System.Action<IData>(OnRegisterTakeInfHPData));
            Data_C2S_TakeInfinityHP data = new Data_C2S_TakeInfinityHP();
            data.energyId = InfenergyManager.Instance.GetCurEnergyId;
            ServerManager.Instance.SendMessage(new Message_C2S_TakeInfinityHP(data));
        }

        public void OnRegisterTakeInfHPData(IData tempData)
        {
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_TakeInfinityHP, new System.Action<IData>(OnRegisterTakeInfHPData));
            getBtn.gameObject.SetActive(false);
            adBtn.gameObject.SetActive(false);
            // The claim animation starts before the result is checked, so it plays and closes the
            // panel in both cases; on failure the error message also appears.
            StartCoroutine(OnDoInfEnergy());
            var data = tempData as Data_S2C_TakeInfinityHP;
            if (data.IsSuccess)
            {
                GameDataManager.Instance.GetDataEnergy.OnDoneEnergy(InfenergyManager.Instance.GetCurEnergyId);
            }
            else
            {
                UIManager.Instance.ShowMessageBox(false, true, LanguageManager.Instance.GetLanguageStr(data.ErrorCode), null, null);
                ResetClickState();
            }
        }

        public void ClickAdBtn()
        {
            if (isFadeEnd && canClickBtn)
            {
                canClickBtn = false;
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                PlayAdvert();
            }
        }
        public void PlayAdvert()
        {
            // The ad result listener is one-shot, because OnAdPlayEnd removes it on the first
            // result.
            EventMgr.Instance.AddEventListener<DataADCallBack>(EnumEventType.ET_AD_RESULT, OnAdPlayEnd);
            string adlabel = "level_ad_";
            Debug.Log("开始看视频：" + adlabel + GameDataManager.Instance.ExUserData.advert.GetLevelAdNumber());
            TSingle<UPSDKManager>.Instance.ShowRewardAD(adlabel + GameDataManager.Instance.ExUserData.advert.GetLevelAdNumber(), 6);
            RangersAppLogSDK.statAdShow("激励视频", "体力获取", "看广告得体力");
            // Clicks are enabled again after one second whatever the ad result, through the
            // name-based Invoke of ResetClickState.
            Invoke("ResetClickState", 1);
        }
        private void ResetClickState()
        {
            canClickBtn = true;
        }

        private void OnAdPlayEnd(CoreEvent<DataADCallBack> e)
        {
            EventMgr.Instance.RemoveEventListener<DataADCallBack>(EnumEventType.ET_AD_RESULT, OnAdPlayEnd);
            Debug.Log("看完视频了：" + e.Data.AdLabel + "   result = " + e.Data.Result);
            if (e.Data.Result)
            {
                // Only a completed ad is reported to the server, together with adType 5 and the
                // current energy id; OnRegisterWatchAd handles the reply.
                ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_WatchAd, new System.Action<IData>(OnRegisterWatchAd));
                Data_C2S_WatchAd data = new Data_C2S_WatchAd();
                data.adType = 5;
                data.isDone = e.Data.Result;
                data.energyId = InfenergyManager.Instance.GetCurEnergyId;
                ServerManager.Instance.SendMessage(new Message_C2S_WatchAd(data));

                RangersAppLogSDK.statAdShowEnd("激励视频", "体力获取", "看广告得体力", "success");
            }
            else
            {
                // A skipped or failed ad just reopens the buttons without contacting the server.
                canClickBtn = true;
                RangersAppLogSDK.statAdShowEnd("激励视频", "体力获取", "看广告得体力", "fail");
            }
        }

        public void OnRegisterWatchAd(IData tempData)
        {
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_WatchAd, new System.Action<IData>(OnRegisterWatchAd));
            var data = tempData as Data_S2C_WatchAd;
            // On success the buttons are hidden and the claim animation runs. On failure a short
            // floating message appears over the ad button and clicks are enabled again.
            if (data.IsSuccess)
            {
                getBtn.gameObject.SetActive(false);
                adBtn.gameObject.SetActive(false);
                StartCoroutine(OnDoInfEnergy());
                GameDataManager.Instance.GetDataEnergy.OnDoneEnergy(InfenergyManager.Instance.GetCurEnergyId);
            }
            else
            {
                UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("advert_none"), adBtn.transform);
                canClickBtn = true;
            }
        }

        public IEnumerator OnDoInfEnergy()
        {
            slotAnim.Play(slotClickAnim);
            // The idle effect is hidden, renamed to the click effect, given its pool group and
            // shown again, which swaps which effect is displayed.
            effect.showEffect(false);
            effect.effectName = slotClickEffect;
            effect.SetGroupName(EnumPoolGroupName.PoolGroup_MainInterFade);
            effect.showEffect(true);
            yield return new WaitForSeconds(slotAnim[slotClickAnim].length);
            // canClickBtn must be true before ClickCloseBtn is called, because its guard would
            // otherwise ignore the call and leave the panel open.
            canClickBtn = true;
            ClickCloseBtn();
            yield return 0;
        }

        private IEnumerator OnFadeEnd()
        {
            // Waits out the base panel's fade-in clip, then starts the idle clip, slot animation
            // and idle effect, and enables the buttons.
            yield return new WaitForSeconds(anim[fadeIn].length);
            anim.Play(idleName);
            slotAnim.Play(slotIdleAnim);
            effect.effectName = slotIdleEffect;
            effect.SetGroupName(EnumPoolGroupName.PoolGroup_MainInterFade, 0f);
            effect.showEffect(true);
            canClickBtn = true;
            yield return 0;
        }

        public override void OnFadeOutEnd()
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Advertisement_PageClose, true));
            // Gives camera control back and deletes the panel; both message-box choices in
            // ClickGetBtn call this directly before opening another panel.
            CameraController.isCanBeCtr = true;
            UIManager.Instance.DelUI(PanelViewName.InfenergyPanel);
        }
    }
}
