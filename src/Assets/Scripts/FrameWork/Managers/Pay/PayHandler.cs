/*
 * Runs the purchase flow and the periodic store refreshes as a Unity singleton behaviour.
 * TradeOrderCreat opens the pay panel and keeps the order request and the caller's callback. When
 * the ActionStartShowPay event later delivers a channel number, the kept request gets that channel
 * and is sent to the server, and the server's reply goes to the kept callback. The two Start
 * methods schedule minute-by-minute checks that ask the server for new mall or sale data once the
 * stored update time has passed.
 */
using System;
using Assets.Scripts.GameServer.Interface;
using System.Security.Cryptography;
using UDCore.UD.Unity;
using UnityEngine;
using UDCore.UD.Single;
using Assets.Scripts.Scene2DObjData;
using Assets.Scripts.Pay;
using Assets.Scripts.UI;
using Assets.Scripts.GameServer.Content;
using Assets.Scripts.Utils;
using Assets.Scripts.Event;
using Assets.Plugins.Common;
using Assets.Scripts.GameServer.Content.TradeOrderCreate;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Content.UpdateMallData;
using Assets.Scripts.GameServer.Content.UpdateSaleData;
namespace Assets.Scripts.FrameWork.Managers.Pay
{
    public class PayHandler : UDCore.UD.Unity.TSingleBehaviour<PayHandler>
    {
        Action<IData> tradeOrderCreateCallBack;

        int whyPayChannel;
        Data_C2S_TradeOrderCreate _currentData_C2S_TradeOrderCreate;

        void Awake()
        {
            EventMgr.Instance.AddEventListener<int>(Assets.Scripts.Event.EnumEventType.ActionStartShowPay, OnChoisePayState);
        }


        void OnChoisePayState(CoreEvent<int> e) 
        {
            whyPayChannel = (int)e.Data;
            // Relies on TradeOrderCreat having stored the request first, because the channel is
            // only known once the pay panel raises the event.
            _currentData_C2S_TradeOrderCreate.channel = whyPayChannel;
            // The reply handler is registered before the send so the reply can't be missed. It
            // unregisters itself, so each order registers it again.
            TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_TradeOrderCreate, OnS2CTradeOrderCreat);
           TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_TradeOrderCreate(_currentData_C2S_TradeOrderCreate));
        }
        /// <summary>
        /// 弹出支付界面
        /// </summary>
        public void TradeOrderCreat(Data_C2S_TradeOrderCreate mData, Action<IData> callBack)
        {
            UIManager.Instance.ShowUI(PanelViewName.PayPanel);           
            _currentData_C2S_TradeOrderCreate = mData;
            RangersAppLogSDK.statPurchaseButtonClick(mData.type, mData.productTid.ToString(), mData.payAmount);

            // Kept until the server reply arrives, so a second TradeOrderCreat before then
            // replaces it.
            tradeOrderCreateCallBack = callBack;
        }

        private void OnS2CTradeOrderCreat(IData tmpdata)
        {
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_TradeOrderCreate);
            //发送给服务器连接CP网关的地址后 会受到此消息，回调支付界面，可以调起第三方支付了
            tradeOrderCreateCallBack.Invoke(tmpdata);
        }

        public void CallOrderPay(OrderPayInfo mOrderPayInfo)
        {
            // Role id and nick both carry the user id as text, and the area id is fixed at 0.
            mOrderPayInfo.gameRoleId = TSingleBehaviour<GameDataManager>.Instance.UserID.ToString();
            mOrderPayInfo.areaId = 0;//不要区服
            mOrderPayInfo.nick = TSingleBehaviour<GameDataManager>.Instance.UserID.ToString();

            WhyPay.Instance.StartPay(mOrderPayInfo);//精确支付
        }

        /// <summary>
        /// 开始检测商城信息更新
        /// </summary>
        public void StartCheckMallInfoUpdate()
        {
            // The method is found by its name string, so renaming CheckMallInfoUpdate breaks the
            // schedule. It first runs after 60 s and then every 60 s, and each call adds another
            // schedule.
            base.InvokeRepeating("CheckMallInfoUpdate", 60, 60);
        }
        /// <summary>
        /// 开始检测新钻礼包信息更新
        /// </summary>
        public void StartCheckTimeFavorableInfoUpdate()
        {
            base.InvokeRepeating("CheckTimeFavorableInfoUpdate", 60, 60);
        }

        void CheckTimeFavorableInfoUpdate()
        {
            if (Util.GetCurServerTime > TSingleBehaviour<GameDataManager>.Instance.GetDataMall.favorableNextUpdateTime)
            {
                Data_C2S_UpdateSaleData tmpData = new Data_C2S_UpdateSaleData();
                TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_UpdateSaleData(tmpData));
            }

        }

        void CheckMallInfoUpdate() {
            // Sends again on every tick for as long as the stored next-update time stays behind
            // server time.
            if (Util.GetCurServerTime > TSingleBehaviour<GameDataManager>.Instance.GetDataMall.nextUpdateTime)
            {
                Data_C2S_UpdateMallData tmpData = new Data_C2S_UpdateMallData();
                TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_UpdateMallData(tmpData));
            }
        }


        public override void Clear()
        {
            // Stops both repeating checks. The event listener stays until OnDestroy.
            base.CancelInvoke();
        }

        void OnDestroy()
        {
            EventMgr.Instance.RemoveEventListener<int>(Assets.Scripts.Event.EnumEventType.ActionStartShowPay, OnChoisePayState);
        }

    }

    /// <summary>
    /// 支付信息
    /// </summary>
    public class PayInfo
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public string productId;  

        /// <summary>
        /// 游戏订单ID
        /// </summary>
        public string orderId;

        public PayInfo(string mProductId, string mOrderId)
        {
            productId = mProductId;
            orderId = mOrderId;
        }
    }
}
