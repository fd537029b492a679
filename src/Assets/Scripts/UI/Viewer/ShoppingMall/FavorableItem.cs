/*
 * One row of the limited-time offer list. InitItem fills in the price, the discount note, the
 * image and the contained items from a FavorableInfStruct. It also starts a once-a-second
 * countdown that hides the row when the offer's close time passes. A click on the buy button,
 * while the parent panel's isFadeInEnd flag is open, closes that flag and shows the view's mask.
 * It then asks PayHandler to create a type 3 trade order. TradeCreateCallBack either reports
 * failure or passes the order to PayHandler.CallOrderPay, and it reopens the flag in both cases.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pay;
using Assets.Scripts.GameServer.Content.TradeOrderCreate;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.Scene2D;
using Assets.Scripts.UI.Component;
using Assets.Scripts.Utils;
using UnityEngine;
using UnityEngine.UI;
using UDCore.UD.Single;
using UDCore.UD.Unity;


namespace Assets.Scripts.UI.Viewer.ShoppingMall
{
    /// <summary>
    /// 特惠商品一行
    /// </summary>
    public class FavorableItem : MonoBehaviour
    {
        #region 组件

        /// <summary>
        /// 购买按钮
        /// </summary>
        private Button button;

        private Image image;
        private Text priceText;
        private Text fullPriceText;
        private Text noteText;
        private Text timeTip;
        public LinkLine fullPriceLinkLine;

        /// <summary>
        /// SetMask(true) is called on this view when a purchase starts.
        /// </summary>
        public TimeFavorableView timeFavorableView;

        #endregion 组件

        #region info

        /// <summary>
        /// 特惠信息
        /// </summary>
        private FavorableInfStruct favorableInf;

        #endregion info

        /// <summary>
        /// 子项
        /// </summary>
        public GameObject item;

        /// <summary>
        /// 父物体
        /// </summary>
        public Transform contant;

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
        private void Awake()
        {
            button = transform.Find("Button").GetComponent<Button>();
            image = transform.Find("Image").GetComponent<Image>();
            priceText = transform.Find("Button/NowPrice").GetComponent<Text>();
            fullPriceText = transform.Find("Button/FullPrice").GetComponent<Text>();
            noteText = transform.Find("Tip/note").GetComponent<Text>();
            timeTip = transform.Find("TimeTip").GetComponent<Text>();
            button.onClick.AddListener(ClickButton);
        }

        // Use this for initialization
        private void Start()
        {
        }

        /// <summary>
        /// 初始化成员信息
        /// </summary>
        /// <param name="mInf">信息包</param>
        public void InitItem(FavorableInfStruct mInf)
        {
            favorableInf = mInf;

            // The price shows with the currency prefix from UtilUI.GetCurrencyType; a bought
            // bundle overwrites this text just below.
            priceText.text = UtilUI.GetCurrencyType() + favorableInf.price.ToString();
            // A bundle that was already bought cannot be ordered again: its button is disabled,
            // reads as bought and the full price hidden.
            if (favorableInf.isBuyed)
            {
                button.interactable = false;
                priceText.text = LanguageManager.Instance.GetLanguageStr("recharge_alreadybuy");
                fullPriceText.gameObject.SetActive(false);
            }
            // The link line gets the full price whether or not the bundle was bought.
            fullPriceLinkLine.SetString(favorableInf.fullPrice.ToString());

            // The note is the sale price as a whole percentage of the full price, truncated by the
            // int cast: 6 against 30 gives 20, shown as "20%"; a string that fails to parse counts
            // as 0.
            float price = 0, fullprice = 0;
            float.TryParse(favorableInf.price, out price);
            float.TryParse(favorableInf.fullPrice, out fullprice);
            noteText.text = ((int)(price / fullprice * 100)).ToString() + "%";

            image.sprite = PoolManager.Instance.Spawn(favorableInf.imgStr, PanelViewName.ShoppingMall, typeof(Sprite)) as Sprite;
            image.SetNativeSize();

            // Old children are removed first, so repeated InitItem calls do not pile up item
            // entries.
            UtilS2D.ClearChild(contant);
            //添加子项
            foreach (var tmp in favorableInf.items)
            {
                // Each entry has the form "itemId_count": the first part keys Class_item.Data for
                // the icon, and the second part is shown as the count text.
                var tmparr = tmp.Split('_');
                GameObject tmpobj = Instantiate<GameObject>(item, contant, false);
                tmpobj.transform.Find("Icon").GetComponent<Image>().sprite = PoolManager.Instance.Spawn(Class_item.Data[tmparr[0]].Icon, PanelViewName.ShoppingMall, typeof(Sprite)) as Sprite;
                tmpobj.transform.Find("Num").GetComponent<Text>().text = tmparr[1];
            }

            // Runs immediately, then repeats every second until CancelInvoke in OnDisable stops
            // it.
            InvokeRepeating("UpdateCloseTime", 0, 1);
        }

        /// <summary>
        /// 更新关闭时间
        /// </summary>
        private void UpdateCloseTime()
        {
            // Seconds left until closeTime by server time; once the value is negative the row
            // hides and the last text shows zero.
            int leftSeconds = favorableInf.closeTime - Util.GetCurServerTime;
            if (leftSeconds < 0)
            {
                leftSeconds = 0;
                gameObject.SetActive(false);
            }
            // Splits the seconds into hours, minutes and seconds: 3725 gives 1 hour, then 125
            // leftover seconds for 2 minutes, and 5 seconds; minutes and seconds pass through
            // Util.LessTenAdd0.
            int tHoursSeconds = (leftSeconds % (60 * 60));
            timeTip.text = leftSeconds / (60 * 60) + " :  " + Util.LessTenAdd0(tHoursSeconds / 60) + " :  " + Util.LessTenAdd0((leftSeconds) % 60);
        }

        #region button click event and callback

        /// <summary>
        /// 触发特惠按钮
        /// </summary>
        private void ClickButton()
        {
            // isFadeInEnd is shared with the parent panel and lets one order through at a time:
            // clicks are ignored while it is false, and it stays false until TradeCreateCallBack
            // runs.
            if (parentUI.isFadeInEnd)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                parentUI.isFadeInEnd = false;
                timeFavorableView.SetMask(true);
                //向服务端创建购买订单
                Data_C2S_TradeOrderCreate tmpData = new Data_C2S_TradeOrderCreate();
                tmpData.productTid = favorableInf.id;
                // This row sends order type 3, while GiftItem sends type 2.
                tmpData.type = 3;
                tmpData.payAmount = 0;
                // payAmount comes from the price string and is 0 when parsing fails.
                float.TryParse(favorableInf.price, out tmpData.payAmount);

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
            // The trade number travels as extra, together with the whole reply and the offer's
            // productID, into the payment call.
            OrderPayInfo tmpInfo = new OrderPayInfo();
            tmpInfo.extra = tmpData.tradeNo.ToString();
            tmpInfo.OrderInfo = tmpData;
            tmpInfo.productId = favorableInf.productID;

            //调用支付
            PayHandler.Instance.CallOrderPay(tmpInfo);
            // The flag reopens right after CallOrderPay returns.
            parentUI.isFadeInEnd = true;
        }

        #endregion button click event and callback

        /// <summary>
        /// Stops the countdown, including when UpdateCloseTime hides the row itself.
        /// </summary>
        private void OnDisable()
        {
            CancelInvoke();
        }

        private void Update()
        {
        }

        #endregion Unity callback func
    }
}
