/*
 * Starts a WeChat payment on Android and handles its result. StartPay stores the order and passes
 * its WeChat parameters to a Java object; WXPayResult later receives the outcome as a numeric
 * string and, on success, asks the game server to check the trade order and records the purchase.
 */
using UnityEngine;
using Assets.Scripts.FrameWork.Managers.Pay;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.TradeOrderCheck;
using Assets.Plugins.Common;

namespace Assets.Scripts.Pay
{
    public class WhyPay : MonoBehaviour
    {
        /// <summary>
        /// Set by the most recent Awake; null until one has run.
        /// </summary>
        private static WhyPay _instance;

        [Header("此脚本和GameObject用于自接支付")]
        public bool WeChat = true;

        private static AndroidJavaObject payJc;
        private OrderPayInfo _currentPayInfo;
        private int payChannel;

        public static WhyPay Instance
        {
            get { return _instance; }
        }

        void Awake()
        {
            DontDestroyOnLoad(this);
            _instance = this;
            payJc = new AndroidJavaObject("com.quaranor.mwtpd.whypay");
        }
        // Use this for initialization
        void Start()
        {
        }

        /// <summary>
        /// 发起微信支付
        /// </summary>
        public void StartPay(OrderPayInfo orderInfo)
        {
            _currentPayInfo = orderInfo;
            // StartPay must run before WXPayResult, which reads _currentPayInfo to build the
            // server check.
            payChannel = _currentPayInfo.OrderInfo.channel;
            var param=_currentPayInfo.OrderInfo.wxOrderInfo;
            ShowWeChatPay(
                param.appid,
                param.partnerid,
                param.prepayid,
                param.noncestr,
                param.timestamp,
                param.sign);
        }

        private void ShowWeChatPay(
            string appId,
            string partnerId,
            string prepayId,
            string nonceStr,
            string timeStamp,
            string sign)
        {
            // The six strings reach the Java method in this order, so they must match its
            // parameter order.
            payJc.Call("weichatPay", appId, partnerId, prepayId, nonceStr, timeStamp, sign);
        }

        /// <summary>
        /// 支付回调
        /// </summary>
        public void WXPayResult(string result)
        {
            Debug.Log("支付回調：" + int.Parse(result));
            // A non-numeric result makes int.Parse throw before any case runs; values outside the
            // three cases are ignored.
            switch ((PayResultState)int.Parse(result))
            {
                case PayResultState.Succeed:
                    Debug.Log("支付成功");
                    // The server check carries the product id and the trade number taken from the
                    // stored order.
                    Data_C2S_TradeOrderCheck data_C2S = new Data_C2S_TradeOrderCheck();
                    data_C2S.ProductId = _currentPayInfo.productId;
                    data_C2S.TradeNo = _currentPayInfo.OrderInfo.tradeNo;
                    ServerManager.Instance.SendMessage(new Message_C2S_TradeOrderCheck(data_C2S));
                    // Analytics call with the order type, product id and paid amount.
                    RangersAppLogSDK.statPurchaseSuccess(_currentPayInfo.OrderInfo.type, _currentPayInfo.productId,_currentPayInfo.OrderInfo.payAmount );
                    break;
                // Failure and cancellation only log; nothing is sent to the server.
                case PayResultState.Fail:
                    Debug.Log("支付失败");
                    break;
                case PayResultState.Cancel:
                    Debug.Log("取消支付");
                    break;
            }
        }

        // Update is called once per frame
        void Update()
        {

        }

        void OnDestroy()
        {

        }
    }
}
