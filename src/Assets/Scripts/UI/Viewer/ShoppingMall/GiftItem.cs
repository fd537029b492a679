/*
 * One gift bundle entry in the mall. InitItem finds its child components, shows the price and
 * image, and writes a purchase-limit note chosen by the bundle's type. It also lists the bundle's
 * items and hooks up the buy button. Types 1 and 2 hide only the buy button once the limit is
 * reached, while types 3 and 4 hide the whole entry. Type 4 also needs the server time to lie
 * strictly between openTime and closeTime. A click, gated by the parent panel's isFadeInEnd flag,
 * creates a type 2 trade order through PayHandler, and TradeCreateCallBack starts payment or
 * reports failure before reopening the flag.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pay;
using Assets.Scripts.GameServer.Content.TradeOrderCreate;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.Scene2D;
using Assets.Scripts.Utils;
using UnityEngine;
using UnityEngine.UI;
using UDCore.UD.Single;
using UDCore.UD.Unity;


namespace Assets.Scripts.UI.Viewer.ShoppingMall
{
    /// <summary>
    /// 礼包
    /// </summary>
    public class GiftItem : MonoBehaviour
    {
        #region 组件

        /// <summary>
        /// 子项
        /// </summary>
        public GameObject item;

        /// <summary>
        /// 父物体
        /// </summary>
        public Transform contant;

        /// <summary>
        /// SetMask(false) is called on this view when a purchase starts.
        /// </summary>
        public GiftView giftView;

        /// <summary>
        /// 购买按钮
        /// </summary>
        private Button button;

        private Image image;
        private Text priceText;
        private Text noteText;
        #endregion 组件

        #region info

        /// <summary>
        /// 礼包信息
        /// </summary>
        private GiftInfStruct giftInf;
        #endregion info

        /// <summary>
        /// 版本判断
        /// </summary>
        private int versionFlag = 1;

        /// <summary>
        /// 父UI
        /// </summary>
        [HideInInspector]
        public ShoppingMallPanel parentUI;

        #region Unity callback func

        // Use this for initialization
        private void Start()
        {
        }

        /// <summary>
        /// 初始化信息
        /// </summary>
        /// <param name="mGiftInf">礼包信息</param>
        public void InitItem(GiftInfStruct mGiftInf)
        {
            giftInf = mGiftInf;

            // Components are looked up here rather than in Awake, so they exist only after
            // InitItem has run, and each call looks them up again.
            button = transform.Find("Price").GetComponent<Button>();
            image = transform.Find("Image").GetComponent<Image>();
            priceText = transform.Find("Price/Text").GetComponent<Text>();
            noteText = transform.Find("Tip/note").GetComponent<Text>();

            // The price shows with the currency prefix from UtilUI.GetCurrencyType.
            priceText.text = UtilUI.GetCurrencyType() + giftInf.price.ToString();
            image.sprite = PoolManager.Instance.Spawn(giftInf.image, PanelViewName.ShoppingMall, typeof(Sprite)) as Sprite;
            image.SetNativeSize();

            //文字信息
            switch (giftInf.type)
            {
                // Types outside 1 to 4 leave the note text and the visibility as the prefab has
                // them.
                case 1:
                    ResetType1Info();
                    break;

                case 2:
                    ResetType2Info();
                    break;

                case 3:
                    ResetType3Info();
                    break;

                case 4:
                    ResetType4Info();
                    break;
            }
            //添加子项
            foreach (var tmp in mGiftInf.items)
            {
                // Each entry has the form "itemId_count": the first part keys Class_item.Data for
                // the icon, and the second part is shown as the count.
                var tmparr = tmp.Split('_');
                GameObject tmpobj = Instantiate<GameObject>(item, contant, false);
                tmpobj.transform.Find("Icon").GetComponent<Image>().sprite = PoolManager.Instance.Spawn(Class_item.Data[tmparr[0]].Icon, PanelViewName.ShoppingMall, typeof(Sprite)) as Sprite;
                tmpobj.transform.Find("Num").GetComponent<Text>().text = tmparr[1];
            }

            //button点击事件
            button.onClick.AddListener(ClickButton);
        }

        /// <summary>
        /// 信息重置
        /// </summary>
        private void ResetType1Info()
        {
            // The limit counts as reached once buyCount meets or passes buyTimes; then only the
            // buy button hides, and the entry stays up with the no-times note.
            if (giftInf.buyCount >= giftInf.buyTimes)
            {
                noteText.text = LanguageManager.Instance.GetLanguageStr("No_Times_Tonday_Tips");
                button.gameObject.SetActive(false);
                return;
            }

            // The note shows remaining over total, with the remaining number coloured: buyTimes 3
            // and buyCount 1 give "2/3".
            noteText.text = LanguageManager.Instance.GetLanguageStr("recharge_everydaytimes") + "\n<color=#fa4b86>" + (giftInf.buyTimes - giftInf.buyCount).ToString() + "</color>/" + giftInf.buyTimes.ToString();
            button.gameObject.SetActive(true);
        }

        /// <summary>
        /// 信息重置
        /// </summary>
        private void ResetType2Info()
        {
            // Follows the same rule as type 1, with different language keys for the note.
            if (giftInf.buyCount >= giftInf.buyTimes)
            {
                noteText.text = LanguageManager.Instance.GetLanguageStr("No_Times_Week_Tips");
                button.gameObject.SetActive(false);
                return;
            }
            noteText.text = LanguageManager.Instance.GetLanguageStr("recharge_everyweektimes") + "\n<color=#fa4b86>" + (giftInf.buyTimes - giftInf.buyCount).ToString() + "</color>/" + giftInf.buyTimes.ToString();
            button.gameObject.SetActive(true);
        }

        /// <summary>
        /// 信息重置
        /// </summary>
        private void ResetType3Info()
        {
            // Here the whole entry hides once the limit is reached, not just the button.
            if (giftInf.buyCount >= giftInf.buyTimes)
            {
                noteText.text = LanguageManager.Instance.GetLanguageStr("recharge_offshelf");
                gameObject.SetActive(false);
                return;
            }

            // Unlike types 1 and 2, this sets the whole entry visible rather than the button.
            noteText.text = LanguageManager.Instance.GetLanguageStr("recharge_buytimes") + "\n<color=#fa4b86>" + (giftInf.buyTimes - giftInf.buyCount).ToString() + "</color>/" + giftInf.buyTimes.ToString();
            gameObject.SetActive(true);
        }

        /// <summary>
        /// 信息重置
        /// </summary>
        private void ResetType4Info()
        {
            // The entry hides when the limit is reached, or when server time is at or past
            // closeTime, or at or before openTime; it shows only strictly inside that window.
            if (giftInf.buyCount >= giftInf.buyTimes || Util.GetCurServerTime >= giftInf.closeTime || Util.GetCurServerTime <= giftInf.openTime)
            {
                noteText.text = LanguageManager.Instance.GetLanguageStr("recharge_offshelf");
                gameObject.SetActive(false);
                return;
            }
            // Time left shows as whole hours and minutes with the seconds dropped: 5430 seconds
            // gives 1 hour and 30 minutes.
            int tSeconds = (giftInf.closeTime - Util.GetCurServerTime);
            int t1 = tSeconds / (60 * 60);
            int t2 = tSeconds % (60 * 60) / 60;
            noteText.text = LanguageManager.Instance.GetLanguageStr("recharge_buytimes") + "<color=#fa4b86>" + (giftInf.buyTimes - giftInf.buyCount).ToString() + "</color>/" + giftInf.buyTimes.ToString()
                + "\n" + LanguageManager.Instance.GetLanguageStr("recharge_buytime") + "：" + t1.ToString() + LanguageManager.Instance.GetLanguageStr("hour") + t2.ToString() + LanguageManager.Instance.GetLanguageStr("recharge_minute");
            gameObject.SetActive(true);
        }

        #region button event and callback

        /// <summary>
        /// 触发购买按钮
        /// </summary>
        private void ClickButton()
        {
            // The flag shared with the parent panel admits one order at a time and stays closed
            // until TradeCreateCallBack runs.
            if (parentUI.isFadeInEnd)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                parentUI.isFadeInEnd = false;
                giftView.SetMask(false);
                //向服务端创建购买订单
                Data_C2S_TradeOrderCreate tmpData = new Data_C2S_TradeOrderCreate();
                tmpData.productTid = giftInf.id;
                // Gift bundles order with type 2, while the offer rows use type 3.
                tmpData.type = 2;
                tmpData.payAmount = 0;
                // payAmount comes from the price string and is 0 when parsing fails.
                float.TryParse(giftInf.price, out tmpData.payAmount);

                PayHandler.Instance.TradeOrderCreat(tmpData, TradeCreateCallBack);
            }
        }

        private void TradeCreateCallBack(IData tmpdata)
        {
            // On failure the player sees a rolling message and the flag reopens with no payment
            // call.
            Data_S2C_TradeOrderCreate tmpData = tmpdata as Data_S2C_TradeOrderCreate;
            if (!tmpData.isSuccess)
            {
                UIManager.Instance.ShowRollWord("查询订单创建失败！");
                parentUI.isFadeInEnd = true;
                return;
            }

            Debug.Log("查询订单创建成功！");
            // The trade number, the whole reply and the bundle's productId go into the payment
            // call.
            OrderPayInfo tmpInfo = new OrderPayInfo();
            tmpInfo.extra = tmpData.tradeNo.ToString();
            tmpInfo.OrderInfo = tmpData;
            tmpInfo.productId = giftInf.productId;

            //调用支付
            PayHandler.Instance.CallOrderPay(tmpInfo);
            // The flag reopens right after CallOrderPay returns.
            parentUI.isFadeInEnd = true;
        }


        #endregion button event and callback

        private void Update()
        {
        }

        #endregion Unity callback func
    }
}
