/*
 * Shows the novice or growth gift pack and starts its purchase. Awake reads the pack id and type
 * from misc data, looks up the pack row, picks the artwork and description, and listens for NGP
 * data changes. Init then sets the buy or bought state, fills the item slots and waits for the
 * fade-in. Buying creates a trade order through the pay handler, and a successful reply is passed
 * on for payment. isFadeInEnd works as a click lock: it is cleared on each action and set again
 * after the fade-in or a one-second wait.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Content.TradeOrderCreate;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.Component;
using Assets.Scripts.Event;

namespace Assets.Scripts.UI.Viewer.NotiveGift
{
    public class NotiveGiftPanel : UI_Panel_Base
    {
        public string idleName;

        public Button getBtn;
        public GameObject buyedBtn;

        public Button closeBtn;

        public Text noviceContentText;
        public Text growthContentText;

        public Text curPriceText;

        public Text oldPriceText;

        private Class_rechargeoutlet giftInf;

        public List<NotiveDorgItem> _lsItemSlots = new List<NotiveDorgItem>();

        public GameObject novicebk;
        public GameObject novicetop;

        public GameObject growthbk;
        public GameObject growthtop;

        /// <summary>
        /// A value of 1 selects the novice pack and 2 the growth pack. Any other value leaves both
        /// artworks as they are and curType at 0.
        /// </summary>
        int curGiftType = 1;

        /// <summary>
        /// Order type sent with the trade order: 4 for the novice pack, 6 for the growth pack.
        /// </summary>
        int curType;

        bool isFadeInEnd = false;

        public Text tapText;

        private void Awake()
        {
            getBtn.onClick.AddListener(ClickGetBtn);
            closeBtn.onClick.AddListener(ClickCloseBtn);
        
            int id = GameDataManager.Instance.GetDataMisc.NGPPackId;
        
            // giftInf must be set before SetTextLanguage and InsItems, which read its prices and
            // item list.
            giftInf = Class_rechargeoutlet.Data[id];


            InitGiftSpr();

            SetTextLanguage();
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.NGP_DataChanged, OnNGPDataChanged);
        }

        void  OnNGPDataChanged(CoreEvent<bool> e)
        {
            UpdataBtnState();
        }

        private void InitGiftSpr()
        {
            curGiftType = GameDataManager.Instance.GetDataMisc.NGPType;

            if (curGiftType == 1)
            {
                curType = 4;
                novicebk.SetActive(true);
                novicetop.SetActive(true);
                growthbk.SetActive(false);
                growthtop.SetActive(false);
                noviceContentText.text = LanguageManager.Instance.GetLanguageStr("notivegift_msg");
            }
            else if (curGiftType == 2)
            {
                curType = 6;
                novicebk.SetActive(false);
                novicetop.SetActive(false);
                growthbk.SetActive(true);
                growthtop.SetActive(true);
                growthContentText.text = LanguageManager.Instance.GetLanguageStr("growgift_msg");
            }
        }

        void OnDestroy()
        {
            getBtn.onClick.RemoveListener(ClickGetBtn);
            closeBtn.onClick.RemoveListener(ClickCloseBtn);
            // Removing the listener stops the event manager from calling into a destroyed panel.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.NGP_DataChanged, OnNGPDataChanged);
        }

        public void SetTextLanguage()
        {

            // Each price is the currency prefix from UtilUI followed by the raw table string.
            curPriceText.text = UtilUI.GetCurrencyType() + giftInf.GiftDiscount;
            oldPriceText.text = UtilUI.GetCurrencyType() + giftInf.GiftPrice;

            tapText.text = LanguageManager.Instance.GetLanguageStr("recharge_alreadybuy");
        }

        public void Init()
        {
            UpdataBtnState();
            InsItems();
            StartCoroutine(OnFadeEnd());
        }

        void UpdataBtnState()
        {
            // An NGPTimePoint of 1 shows the buy button; any other value shows the bought marker.
            if (GameDataManager.Instance.GetDataMisc.NGPTimePoint == 1)
            {
                CheckState(false);
            }
            else
            {
                CheckState(true);
            }
        }

        void CheckState(bool isBuyed)
        {
            if (isBuyed)
            {
                buyedBtn.SetActive(true);
                getBtn.gameObject.SetActive(false);
            }
            else
            {
                buyedBtn.SetActive(false);
                getBtn.gameObject.SetActive(true);
            }
        }

        private void InsItems()
        {
            // ItemGift has the form id_count separated by bars. For example, "1001_5|2002_1" fills
            // two slots with item 1001 x5 and item 2002 x1 and hides the rest. Entries past the
            // slot count are ignored, and int.Parse throws on a malformed entry.
            string[] array = giftInf.ItemGift.Split('|');

            for (int i = 0; i < _lsItemSlots.Count; i++)
            {
                if (array.Length > i)
                {
                    _lsItemSlots[i].gameObject.SetActive(true);

                    string[] item = array[i].Split('_');

                    FrameWork.Managers.UserData.ItemFrameWork iteminfo = new FrameWork.Managers.UserData.ItemFrameWork();

                    iteminfo.itemId = int.Parse(item[0]);
                    iteminfo.itemNum = int.Parse(item[1]);

                    _lsItemSlots[i].GetComponent<NotiveDorgItem>().itemData = iteminfo;

                    _lsItemSlots[i].GetComponent<NotiveDorgItem>().Reset(PanelViewName.NotiveGiftPanel);
                }
                else
                {
                    _lsItemSlots[i].gameObject.SetActive(false);
                }
            }
        }

        public void ClickCloseBtn()
        {
            // Both flags must be set, so closing is blocked during the fade-in and while a
            // purchase is in flight. Clearing isFadeInEnd ignores a second press.
            if (isFadeEnd && isFadeInEnd)
            {
                isFadeInEnd  = false;
                FadeOut();
            }
        }

        //点击领取
        public void ClickGetBtn()
        {

            if (isFadeEnd && isFadeInEnd)
            {
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                isFadeInEnd = false;
                Data_C2S_TradeOrderCreate tmpdata = new Data_C2S_TradeOrderCreate();
                tmpdata.productTid = giftInf.ID;
                tmpdata.type = curType;
                // If GiftDiscount does not parse, TryParse leaves payAmount at 0.
                tmpdata.payAmount = 0;
                float.TryParse(giftInf.GiftDiscount, out tmpdata.payAmount);

                    
                FrameWork.Managers.Pay.PayHandler.Instance.TradeOrderCreat(tmpdata, TradeCreateCallBack);
            }
        }

        private void TradeCreateCallBack(IData tmpdata)
        {
            Data_S2C_TradeOrderCreate retdata = (Data_S2C_TradeOrderCreate)tmpdata;

            // On failure a message is shown and clicks unlock at once. On success, the trade
            // number becomes the payment's extra data, together with the table's product id.
            if (!retdata.isSuccess)
            {
                UIManager.Instance.ShowRollWord("查询订单创建失败！", null);
                isFadeInEnd = true;
            }
            else
            {
                Debug.Log("查询订单创建成功！");

                FrameWork.Managers.Pay.OrderPayInfo info = new FrameWork.Managers.Pay.OrderPayInfo();

                info.OrderInfo = retdata;

                info.extra = retdata.tradeNo.ToString();
                info.productId = giftInf.ProductId;
                FrameWork.Managers.Pay.PayHandler.Instance.CallOrderPay(info);
            }
            
                // This runs on both paths, so the lock is lifted one second after any reply.
                StartCoroutine(WaitCanCtr());
            
        }

        IEnumerator WaitCanCtr()
        {
            yield return new WaitForSeconds(1f);
            isFadeInEnd = true;
        }

        IEnumerator OnFadeEnd()
        {
            // Waits for the length of the fade-in clip, then unlocks clicks and plays the
            // animation named by idleName.
            yield return new WaitForSeconds(anim[fadeIn].length);

            isFadeInEnd = true;
            anim.Play(idleName);

            yield return 0;
        }

        public override void OnFadeOutEnd()
        {
            // Camera control is switched back on before the panel is removed.
            CameraController.isCanBeCtr = true;

            UIManager.Instance.DelUI(PanelViewName.NotiveGiftPanel);
        }
    }
}
