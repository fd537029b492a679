/*
 * Shows the piggy bank offer: the player's current diamonds against the chosen tier's maximum, the
 * discounted and original prices, and a countdown to the close time. Awake sets the localized
 * texts, hooks both buttons, registers the take-diamond server reply and the Piggy_DataChanged
 * event, then starts the fade-in coroutine; OnDestroy undoes each of these registrations. Init, or
 * a data-changed event, picks the tier, fills the view and starts a once-a-second countdown.
 * Pressing get creates a trade order through PayHandler, and a successful reply is passed on to
 * CallOrderPay. A take-diamond reply with a reward shows the reward box and then re-runs Init.
 */
using Assets.Scripts.Component;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pay;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.GameServer;
using MessageRegister = Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Content.TakePiggyDiamond;
using Assets.Scripts.GameServer.Content.TradeOrderCreate;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UI.Component.Effect;
using Assets.Scripts.Utils;
using System.Collections;
using System.Collections.Generic;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.PiggyBank
{
    public class PiggyBankPanel : UI_Panel_Base
    {
        public Button getBtn;
        public Button closeBtn;

        public Text curDiamondText;
        public Text curPriceText;
        public Text oldPriceText;
        public GameObject fullObj; //满了

        public Text        title;
        public Text        getBtnText;
        public Text        content1;
        public Text        content2;
        public Text        fullText;
        public Slider      DiamondProg;
        public Text        node1Label;
        public Text        node2Label;
        public Text        timeText;
        public Animation   pigAnim;
        public TemplateEffectCachePlay effect;

        /// <summary>
        /// Tier row set by InitData; the order request and its callback read its price and
        /// productid, so InitData must run before the get button is pressed.
        /// </summary>
        private Class_piggybank piggyData;

        [HideInInspector]
        public string curPrice;
        [HideInInspector]
        public string oldPrice;
        [HideInInspector]
        public int curDiamond;
        [HideInInspector]
        public bool isNew;
        [HideInInspector]
        public bool isFull;


        private void Awake()
        {
            SetTextLanguage();
            
            getBtn.onClick.AddListener(ClickGetBtn);
            closeBtn.onClick.AddListener(ClickClose);

            ServerManager.Instance.RegisterCallBack(MessageRegister.EnumMessageID.S2C_TakePiggyDiamond, OnS2CPiggyDiamondCallBack);

            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Piggy_DataChanged, OnPiggyDataChanged);
            StartCoroutine(OnFadeIn());
        }

        private IEnumerator OnFadeIn()
        {
            // Waits for the base panel's fade-in clip to finish before playing the pig animation
            // and the effect.
            yield return new WaitForSeconds(anim[fadeIn].length);
            pigAnim.Play();
            // 播放动效
            if (!string.IsNullOrEmpty(effect.effectName))
            {
                effect.SetGroupName(EnumPoolGroupName.PoolGroup_MainInterFade);
                effect.showEffect(true);
            }
            yield return 0;
        }
        
        private void OnDestroy()
        {
            // Stops the repeating countdown started by InitData.
            CancelInvoke("ResetTimeText");

            getBtn.onClick.RemoveListener(ClickGetBtn);
            closeBtn.onClick.RemoveListener(ClickClose);

            ServerManager.Instance.UnRegisterCallBack(MessageRegister.EnumMessageID.S2C_TakePiggyDiamond, OnS2CPiggyDiamondCallBack);

            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Piggy_DataChanged, OnPiggyDataChanged);
        }
        
        private void OnPiggyDataChanged(CoreEvent<bool> e)
        {
            InitData();
            InitView();
        }

        private void OnS2CPiggyDiamondCallBack(IData tmpData)
        {
            Data_S2C_TakePiggyDiamond data = tmpData as Data_S2C_TakePiggyDiamond;
            // Only a reply carrying a reward shows the box, and the panel refreshes only after
            // that box closes.
            if (data.RewardItemInfo != null)
            {
                List<RewardItemInfo> itemInfos = new List<RewardItemInfo>();
                itemInfos.Add(new RewardItemInfo()
                {
                    id = data.RewardItemInfo.tid,
                    count = data.RewardItemInfo.count
                });
                UIManager.Instance.ShowGetRewardsBox(itemInfos, () =>
                {
                    Init();
                });
            }
        }
        
        public void SetTextLanguage()
        {
            title.text = LanguageManager.Instance.GetLanguageStr("piggybank_title");
            getBtnText.text = LanguageManager.Instance.GetLanguageStr("piggybank_buy");
            content1.text = LanguageManager.Instance.GetLanguageStr("piggybank_msg");
            fullText.text = LanguageManager.Instance.GetLanguageStr("piggybank_buy");
        }

        public void Init()
        {
            InitData();
            InitView();
        }

        private void InitView()
        {
            fullObj.SetActive(isFull);

            curDiamondText.text = curDiamond.ToString();
            curPriceText.text = UtilUI.GetCurrencyType() + curPrice;
            oldPriceText.text = UtilUI.GetCurrencyType() + oldPrice;
        }

        private void InitData()
        {
            curDiamond = GameDataManager.Instance.GetDataMisc.diamond ;
            // Tier id is purchasedCount + 1, capped at Data.Count; with 3 rows, purchasedCount 0
            // gives id 1 and purchasedCount 5 gives 6, capped to 3.
            int id = GameDataManager.Instance.GetDataMisc.purchasedCount + 1;
            if (id >= Class_piggybank.Data.Count)
                id = Class_piggybank.Data.Count;

            piggyData = Class_piggybank.Data[id];
            curPrice = piggyData.Discountprice;
            oldPrice = piggyData.Originalprice;

            // Labels mark half and full capacity, so Maxdiamond 1000 gives 500 and 1000.
            node1Label.text = (piggyData.Maxdiamond / 2).ToString();
            node2Label.text = (piggyData.Maxdiamond).ToString();
            // The float cast avoids integer division; 250 of 1000 gives 0.25 instead of 0.
            DiamondProg.value = (float)curDiamond / piggyData.Maxdiamond;
            
            getBtn.enabled = true;
            // Runs ResetTimeText at once and then every second.
            InvokeRepeating("ResetTimeText", 0, 1f);
        }

        private void ResetTimeText()
        {
            // Seconds left until closeTime, clamped so a passed deadline reads 0.
            int deltaTime = GameDataManager.Instance.GetDataMisc.closeTime - Util.GetCurServerTime;
            deltaTime = deltaTime > 0 ? deltaTime : 0;
            
            // A day or more shows days and hours; 90061 seconds gives day 1, hour (90061 - 86400)
            // / 3600 = 1.
            if (deltaTime >= 86400)
            {
                int day = deltaTime / 24 / 60 / 60;
                int hour = (deltaTime - day * 24 * 60 * 60) / 60 / 60;

                timeText.text = string.Format(LanguageManager.Instance.GetLanguageStr("sevenday_timeleft"), day.ToString(), hour.ToString());
            }
            else
            {
                // Under a day shows hh:mm:ss; 3725 seconds gives 01:02:05.
                timeText.text = string.Format("{0:D2}:{1:D2}:{2:D2}", deltaTime / 60 / 60, (deltaTime - deltaTime / 60 / 60 * 60 * 60) / 60, deltaTime % 60);

                // At zero the countdown stops and the button component is disabled, so no more
                // orders can be started from this panel.
                if (deltaTime <= 0)
                {
                    CancelInvoke("ResetTimeText");
                    getBtn.enabled = false;

                }
            }
        }

        public void ClickGetBtn()
        {
            // The click sound plays only after the fade-in, but the order request is sent either
            // way.
            if (isFadeEnd)
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            
            SendPiggyServerMsg();
        }
        
        private void SendPiggyFreeMsg()
        {
            Data_C2S_TakePiggyDiamond sendData = new Data_C2S_TakePiggyDiamond();
            ServerManager.Instance.SendMessage(new Message_C2S_TakePiggyDiamond(sendData));
        }

        private void SendPiggyServerMsg()
        {
            Data_C2S_TradeOrderCreate data = new Data_C2S_TradeOrderCreate();
            data.type = 5;
            // payAmount comes from the discount price string and stays 0 if that string does not
            // parse as a float.
            data.payAmount = 0;
            float.TryParse(piggyData.Discountprice, out data.payAmount);
            
            PayHandler.Instance.TradeOrderCreat(data, TradeCreateCallBack);
        }

        private void TradeCreateCallBack(Assets.Scripts.GameServer.Interface.IData tmpdata)
        {
            Data_S2C_TradeOrderCreate data = tmpdata as Data_S2C_TradeOrderCreate;
            // A failed order creation shows a scrolling message and stops before any payment call.
            if (data.isSuccess == false)
            {
                UIManager.Instance.ShowRollWord("查询订单创建失败！");
                return;
            }
            Debug.Log("查询订单创建成功！");
            OrderPayInfo orderpayinfo = new OrderPayInfo();
            orderpayinfo.OrderInfo = data;
            // The trade number is passed as a string in extra, with the product id taken from the
            // current tier.
            orderpayinfo.extra = data.tradeNo.ToString();
            orderpayinfo.productId = piggyData.productid;

            PayHandler.Instance.CallOrderPay(orderpayinfo);
        }

        public void ClickClose()
        {
            // Closing is ignored until the fade-in has ended; the fade-out finish is handled by
            // OnFadeOutEnd.
            if (isFadeEnd)
                FadeOut();
        }

        public override void OnFadeOutEnd()
        {
            // Gives camera control back before the panel is removed from the UI manager.
            CameraController.isCanBeCtr = true;
            UIManager.Instance.DelUI(PanelViewName.PiggyBankPanel);
        }
    }
}
