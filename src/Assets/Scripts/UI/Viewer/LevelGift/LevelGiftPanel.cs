/*
 * Shows a level gift offer and starts its purchase. Awake reads the gift row from
 * Class_rechargeoutlet by the mall's levelGiftInfo tid, fills the texts and listens for the mall
 * reset event. Init must be called afterwards to store a finish callback, set the button state and
 * build the item slots. Buying creates a trade order through PayHandler and, on success, hands it
 * to CallOrderPay; closing fades out, after which OnFadeOutEnd deletes the panel and runs the
 * callback.
 */
using Assets.Scripts.Component;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer.Content.TradeOrderCreate;
using Assets.Scripts.GameSetting;
using Assets.Scripts.UI.Viewer.NotiveGift;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.LevelGift {
    public class LevelGiftPanel : UI_Panel_Base {
        /// <summary>
        /// 播放动画的名字
        /// </summary>
        public string idleName;

        /// <summary>
        /// 获取按钮
        /// </summary>
        public Button getBtn;

        /// <summary>
        /// 已购买按钮
        /// </summary>
        public GameObject buyedBtn;

        /// <summary>
        /// 关闭按钮
        /// </summary>
        public Button closeBtn;

        /// <summary>
        /// 面板信息文本
        /// </summary>
        public Text contentText;

        /// <summary>
        /// 现在价格
        /// </summary>
        public Text curPriceText;

        /// <summary>
        /// 过去价格
        /// </summary>
        public Text oldPriceText;

        /// <summary>
        /// 道具列表
        /// </summary>
        public Transform grid;

        /// <summary>
        /// 道具显示
        /// </summary>
        public NotiveDorgItem itemSlot;


        /// <summary>
        /// 精英点晋级礼包 道具表
        /// </summary>
        [HideInInspector]
        public List<NotiveDorgItem> _lstSlots = new List<NotiveDorgItem>();

        /// <summary>
        /// 礼包信息
        /// </summary>
        private Class_rechargeoutlet giftInf;

        /// <summary>
        /// Its interactable flag is cleared while an order is being created and restored by
        /// WaitCanCtr one second after the server reply.
        /// </summary>
        public CanvasGroup canvasGroup;

        private int giftId;

        /// <summary>
        /// Copy of the mall's isLvPack flag, refreshed on Init and on every
        /// Mall_TimeFavorableViewReset event.
        /// </summary>
        private bool isLvPack;

        public Text tapText;

        private System.Action finishCallBack;

        void Awake() {
            getBtn.onClick.AddListener(ClickGetBtn);
            closeBtn.onClick.AddListener(ClickCloseBtn);

            // giftInf is read only once here, so later changes to levelGiftInfo.tid do not reach
            // this panel's texts or orders.
            int tid = GameDataManager.Instance.GetDataMall.levelGiftInfo.tid;
            giftInf = Class_rechargeoutlet.Data[tid];

            SetTextLanguage();
            // Paired with the removal in OnDestroy so the event manager keeps no handler for a
            // destroyed panel.
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Mall_TimeFavorableViewReset, OnTimeFavorableViewReset);
        }

        void OnDestroy() {
            getBtn.onClick.RemoveListener(ClickGetBtn);
            closeBtn.onClick.RemoveListener(ClickCloseBtn);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Mall_TimeFavorableViewReset, OnTimeFavorableViewReset);
        }

        void OnTimeFavorableViewReset(CoreEvent<bool> e) {
            UpdataBtnState();
        }

        public void SetTextLanguage() {
            contentText.text = LanguageManager.Instance.GetLanguageStr("taskgift_msg");
            // Each price is the UtilUI currency prefix followed by the raw table string, the
            // discounted one in curPriceText and the full one in oldPriceText.
            curPriceText.text = UtilUI.GetCurrencyType() + giftInf.GiftDiscount;
            oldPriceText.text = UtilUI.GetCurrencyType() + giftInf.GiftPrice;
            tapText.text = LanguageManager.Instance.GetLanguageStr("recharge_alreadybuy");
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        public void Init(System.Action callback) {
            this.finishCallBack = callback;
            itemSlot.gameObject.SetActive(true);
            itemSlot.gameObject.SetActive(false);
            // 检查礼包的购买状态
            UpdataBtnState();
            // 初始化额外发送的物品
            InsItems();
            StartCoroutine(OnFadeEnd());
        }

        void UpdataBtnState() {
            isLvPack = GameDataManager.Instance.GetDataMall.isLvPack;
            // When isLvPack is true the get button is shown; when it is false the bought marker is
            // shown instead.
            if (isLvPack) {
                CheckState(false);
            }
            else {
                CheckState(true);
            }
        }

        void CheckState(bool isBuyed) {
            if (isBuyed) {
                buyedBtn.SetActive(true);
                getBtn.gameObject.SetActive(false);
            }
            else {
                buyedBtn.SetActive(false);
                getBtn.gameObject.SetActive(true);
            }
        }

        void InsItems() {
            // Slots from an earlier Init are destroyed first, so calling Init again does not
            // duplicate the items.
            foreach (var item in _lstSlots) {
                Destroy(item.gameObject);
            }
            _lstSlots.Clear();
            // ItemGift holds entries split by '|' with id and count split by '_'; for example
            // "1001_5|1002_2" gives two slots, item 1001 with 5 and item 1002 with 2. An entry
            // lacking a numeric id or count throws.
            string[] arr = giftInf.ItemGift.Split('|');

            GameObject slotItem = itemSlot.gameObject;

            foreach (var item in arr) {
                string[] itemInf = item.Split('_');

                GameObject newItem = Instantiate(slotItem, grid, false);
                newItem.SetActive(true);

                ItemFrameWork itemFrameWork = new ItemFrameWork();
                itemFrameWork.itemId = int.Parse(itemInf[0]);
                itemFrameWork.itemNum = int.Parse(itemInf[1]);

                newItem.GetComponent<NotiveDorgItem>().itemData = itemFrameWork;
                newItem.GetComponent<NotiveDorgItem>().Reset(PanelViewName.NotiveGiftPanel);

                _lstSlots.Add(newItem.GetComponent<NotiveDorgItem>());
            }
        }

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        public void ClickCloseBtn() {
            // OpenLevelGift is set even while the fade-in is running, but the panel fades out only
            // once isFadeEnd is true.
            GameGlobalSetting.OpenLevelGift = true;
            if (isFadeEnd) {
                FadeOut();
            }
        }

        /// <summary>
        /// 点击获取按钮
        /// </summary>
        public void ClickGetBtn() {
            // Clicks made before the fade-in has finished are ignored.
            if (isFadeEnd) {
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                // Blocks further clicks so a second order cannot be created while this one is
                // pending.
                canvasGroup.interactable = false;
                GameGlobalSetting.OpenLevelGift = true;
                Data_C2S_TradeOrderCreate tradeOrderCreateData = new Data_C2S_TradeOrderCreate();
                tradeOrderCreateData.productTid = giftInf.ID;
                tradeOrderCreateData.type = 7;   //晋级
                tradeOrderCreateData.payAmount = 0;
                // payAmount is the parsed GiftDiscount; if that string does not parse, TryParse
                // leaves it at 0.
                float.TryParse(giftInf.GiftDiscount, out tradeOrderCreateData.payAmount);

                UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.Pay.PayHandler>.Instance.TradeOrderCreat(tradeOrderCreateData, TradeCreateCallBack);
            }
        }

        private void TradeCreateCallBack(Assets.Scripts.GameServer.Interface.IData tmpdata) {
            // On failure a roll message is shown; on success the server trade number becomes the
            // pay extra and the table's ProductId the product to pay for.
            Data_S2C_TradeOrderCreate data = tmpdata as Data_S2C_TradeOrderCreate;
            if (!data.isSuccess) {
                UIManager.Instance.ShowRollWord("查询订单创建失败！", null);
            }
            else {
                Debug.Log("查询订单创建成功！");

                Assets.Scripts.FrameWork.Managers.Pay.OrderPayInfo odpay = default;
                odpay.OrderInfo = data;
                // 订单信息是必要信息，服务器那边给的，用于支付结束后的通知
                odpay.extra = data.tradeNo.ToString();
                odpay.productId = giftInf.ProductId;

                UDCore.UD.Unity.TSingleBehaviour<Assets.Scripts.FrameWork.Managers.Pay.PayHandler>.Instance.CallOrderPay(odpay);
            }

            // Runs on both outcomes, so the panel becomes clickable again one second after any
            // reply.
            StartCoroutine(WaitCanCtr());
        }

        IEnumerator WaitCanCtr() {
            yield return new WaitForSeconds(1);
            canvasGroup.interactable = true;
        }

        IEnumerator OnFadeEnd() {
            // Waits for the length of the fade-in clip before switching to the idleName animation.
            yield return new WaitForSeconds(anim[fadeIn].length);
            anim.Play(idleName);
            yield return 0;
        }

        public override void OnFadeOutEnd() {
            // Camera control is turned back on before the panel is removed and the callback stored
            // by Init runs.
            CameraController.isCanBeCtr = true;
            UIManager.Instance.DelUI(PanelViewName.LevelGiftPanel);

            if (finishCallBack != null) {
                finishCallBack();
            }
        }
    }
}
