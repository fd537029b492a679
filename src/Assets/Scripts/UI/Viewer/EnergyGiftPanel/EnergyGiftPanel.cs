/*
 * Runs the energy gift pack popup. Awake fetches the pack's MallBoxInfo, looks up its recharge
 * config and registers the listeners. Init then sets the buy or bought button, fills the item
 * slots and starts both the fade-in wait and a countdown that runs once a second. isFadeInEnd,
 * together with the base class's isFadeEnd, gates both buttons: clicks are ignored until fade-in
 * ends and while an order is in flight. Buying creates a trade order through PayHandler and closes
 * the panel, and the fade-out end deletes the panel.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Component;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Pay;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.TradeOrderCreate;
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Utils;
using UDCore.UD.Unity;

namespace Assets.Scripts.UI.Viewer.EnergyGiftPanel
{
    /// <summary>
    /// 体力礼包面板
    /// </summary>
    public class EnergyGiftPanel : UI_Panel_Base
    {
        /// <summary>
        /// InsItems fills these slots in order and hides any slot beyond the number of configured
        /// items.
        /// </summary>
        public List<EnergyDorgItem> _lsItemSlots = new List<EnergyDorgItem>();
        public string idleName;
        public Button getBtn;
        public GameObject buyedBtn;
        public Button closeBtn;
        public Text curPriceText;
#pragma warning disable 414
        private Class_rechargeoutlet giftInf;
#pragma warning restore 414
        /// <summary>
        /// Mall state for this pack: tid selects the config row, closeTime drives the countdown and
        /// purchasedCount drives the button state.
        /// </summary>
        private MallBoxInfo tmpInfo;
        public Text leftTime;
        /// <summary>
        /// Order type sent with the trade order; InitGiftSpr sets it to 8.
        /// </summary>
        private int curType;
        /// <summary>
        /// Set when the fade-in wait ends and cleared by any button action to block repeat clicks.
        /// TradeCreateCallBack or WaitCanCtr sets it again.
        /// </summary>
        private bool isFadeInEnd;
        public Text tapText;




        void Awake()
        {
            getBtn.onClick.AddListener(ClickGetBtn);
            closeBtn.onClick.AddListener(ClickCloseBtn);
            tmpInfo = TSingleBehaviour<GameDataManager>.Instance.GetDataMall.GetEneryGiftBox();
            // Without the mall info nothing else can be set up, so the panel removes itself and
            // returns before registering the data-changed listener.
            if (tmpInfo==null)
            {
                Debug.LogError("无法获得体力礼包的信息。请验证");
                UIManager.Instance.DelUI(PanelViewName.EneryGiftPanel);
                return;
            }
            int tmpid = tmpInfo.tid;
            giftInf = Class_rechargeoutlet.Data[tmpid];
            InitGiftSpr();
            SetTextLanguage();
            // Refreshes the buy and bought buttons whenever this event fires; OnDestroy removes
            // the listener again.
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.NGP_DataChanged, OnNGPDataChanged);
        }

        private void OnNGPDataChanged(CoreEvent<bool> e)
        {
            UpdataBtnState();
        }

        void InitGiftSpr()
        {
            curType = 8;
        }

        void UpdateLeftTime()
        {
            // Time left is closeTime minus the current server time; for example, a closeTime of
            // 1000 and a server time of 940 gives 60.
            int subTime = tmpInfo.closeTime - Util.GetCurServerTime;
            if (subTime <= 0)
            {
                // When time runs out the panel closes, and the CancelInvoke in Close stops this
                // repeating call.
                Close();
            }
            leftTime.text = Util.GetTimeStrByTime(subTime).ToString();
        }

        void OnDestroy()
        {
            getBtn.onClick.RemoveListener(ClickGetBtn);
            closeBtn.onClick.RemoveListener(ClickCloseBtn);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.NGP_DataChanged, OnNGPDataChanged);
        }


        /// <summary>
        /// 设置文本内容
        /// </summary>
        public void SetTextLanguage()
        {
            curPriceText.text = giftInf.GiftDiscount.ToString() + UtilUI.GetCurrencyType();
            tapText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("recharge_alreadybuy");

        }

        /// <summary> /// 初始化 /// </summary>
        public void Init()
        {
            UpdataBtnState();
            InsItems();
            StartCoroutine(OnFadeEnd());
            // Runs UpdateLeftTime immediately and then every second until Close calls
            // CancelInvoke.
            InvokeRepeating("UpdateLeftTime", 0, 1);
        }

        /// <summary>
        /// 更新按钮状态
        /// </summary>
        void UpdataBtnState()
        {
            ///购买过了
            if(tmpInfo.purchasedCount > 0)
            {
                CheckState(true);
            }
            else
            {
                CheckState(false);
            }
        }

        /// <summary>
        /// 检查购买之后的状态
        /// </summary>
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


        /// <summary>
        /// 实例化物品
        /// </summary>
        void InsItems()
        {
            // ItemGift is parsed as "id_num" entries separated by '|'. For example, "101_5|102_2"
            // gives item 101 with count 5 and item 102 with count 2. An entry that is not in this
            // form makes int.Parse throw.
            string[] arrItems = giftInf.ItemGift.Split('|');
            for (int i = 0; i < _lsItemSlots.Count; i++)
            {
                if (arrItems.Length > i)
                {
                    _lsItemSlots[i].gameObject.SetActive(true);
                    string[] tmpNums = arrItems[i].Split('_');
                    ItemFrameWork tmpitem = new ItemFrameWork();
                    tmpitem.itemId = int.Parse(tmpNums[0]);
                    tmpitem.itemNum = int.Parse(tmpNums[1]);
                    _lsItemSlots[i].GetComponent<EnergyDorgItem>().itemData = tmpitem;
                    _lsItemSlots[i].GetComponent<EnergyDorgItem>().Reset(PanelViewName.EneryGiftPanel);
                }
                else
                {
                    _lsItemSlots[i].gameObject.SetActive(false);
                }
            }

        }

        /// <summary> /// 点击关闭按钮 /// </summary>
        public void ClickCloseBtn()
        {
            if (isFadeEnd && isFadeInEnd)
            {
                // Clearing the flag first stops a second click from starting another close.
                isFadeInEnd = false;
                Close();
            }
        }
        /// <summary> /// 关闭界面 /// </summary>
        void Close()
        {
            CancelInvoke();
            FadeOut();
        }
        public void ClickGetBtn()
        {
            if (isFadeEnd && isFadeInEnd)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                isFadeInEnd = false;
                Data_C2S_TradeOrderCreate tmpParm = new Data_C2S_TradeOrderCreate();
                tmpParm.productTid = giftInf.ID;
                tmpParm.type = curType;

                // payAmount stays 0 if GiftDiscount does not parse as a float.
                tmpParm.payAmount = 0;
                float.TryParse(giftInf.GiftDiscount, out tmpParm.payAmount);
                TSingleBehaviour<PayHandler>.Instance.TradeOrderCreat(tmpParm, TradeCreateCallBack);
                // The panel starts fading out right away without waiting for TradeCreateCallBack.
                Close();
            }
        }

        /// <summary>
        /// 创建订单回调
        /// </summary>
        /// <param name="tmpdata"></param>
        void TradeCreateCallBack(IData tmpdata)
        {
            Data_S2C_TradeOrderCreate tmpParams = tmpdata as Data_S2C_TradeOrderCreate;
            // On failure the click gate reopens at once. On success, the trade number is passed as
            // extra and the configured ProductId goes with the order to CallOrderPay.
            if (!tmpParams.isSuccess)
            {
                UIManager.Instance.ShowRollWord("查询订单创建失败！", null);
                isFadeInEnd = true;
            }
            else
            {
                Debug.Log("查询订单创建成功！");
                OrderPayInfo tmpInfo = new OrderPayInfo();
                tmpInfo.OrderInfo = tmpParams;
                tmpInfo.extra = tmpParams.tradeNo.ToString();
                tmpInfo.productId = giftInf.ProductId;
                TSingleBehaviour<PayHandler>.Instance.CallOrderPay(tmpInfo);
            }
            // In both cases the click gate is reopened one second later.
            StartCoroutine(WaitCanCtr());
        }
        /// <summary> /// 等待可以重新用 /// </summary>
        IEnumerator WaitCanCtr()
        {
            yield return new WaitForSeconds(1f);
            isFadeInEnd = true;
        }

        /// <summary>
        ///  入场结束 播放 idle
        /// </summary>
        IEnumerator OnFadeEnd()
        {
            // anim and fadeIn come from the base panel; the buttons unlock only after the fade-in
            // clip's full length has passed.
            yield return new WaitForSeconds(anim[fadeIn].length);
            isFadeInEnd = true;
            anim.Play(idleName);
            yield return 0;
        }

        public override void OnFadeOutEnd()
        {
            // Camera control is turned back on before the panel is removed.
            CameraController.isCanBeCtr = true;
            UIManager.Instance.DelUI(PanelViewName.EneryGiftPanel);
        }
    }
}
