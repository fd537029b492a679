/*
 * Creates a payment order on the game server and forwards the result as an S2C_TradeOrderCreate
 * message. DoExcute copies the product ID, trade type, pay amount and channel into the request and
 * sends it through NetworkManager.GameChannelCall. The callback builds a
 * Data_S2C_TradeOrderCreate, logs the outcome, shows a player-facing message for a few known error
 * codes, and passes the data to ServerManager.SendMessage. No screen mask is used here. In single
 * mode, or when SimulateServer is set, the local ClientCommand takes the message and nothing is
 * sent.
 */
using LorroVo;
using LorroVo.Network;
using LorroVo.Network.Proto;
using UDCore;
using UDCore.UD.Single;
using UnityEngine;
using UDCore.UD.Unity;
using Assets.Scripts.UI;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.FrameWork.Managers;

namespace Assets.Scripts.GameServer.Content.TradeOrderCreate
{
    public class Command_C2S_TradeOrderCreate : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_TradeOrderCreate clientCommand = new ClientCommand_C2S_TradeOrderCreate();
                clientCommand.Excute(message);
                return;
            }

            // message.Data must be a Data_C2S_TradeOrderCreate; otherwise the as-cast gives null,
            // and reading productTid throws before anything is sent.
            Data_C2S_TradeOrderCreate getData = message.Data as Data_C2S_TradeOrderCreate;

            TradeOrderCreateMessage request = new TradeOrderCreateMessage();
            request.request = new TradeOrderCreateRequest();
            request.request.productTid = getData.productTid;
            request.request.type = getData.type;
            request.request.payAmount = getData.payAmount;
            request.request.channel = getData.channel;

            NetworkManager.GameChannelCall(request, (packet) =>
            {
                TradeOrderCreateMessage response = packet as TradeOrderCreateMessage;

                Data_S2C_TradeOrderCreate data = new Data_S2C_TradeOrderCreate();
                if (response.response.errorCode != ErrorCode.ERROR_OK)
                {
                    data.isSuccess = false;
                    Debug.LogError("查询创建订单失败！错误代码：" + response.response.errorCode.ToString());
                    // The daily diamond limit gets a message box with the localized text keyed by
                    // ERROR_DAILY_DIAMOND_LIMIT. Item or HP over-limit errors get a rolling
                    // caption whose language key is the error code's enum name. Other error codes
                    // are only logged.
                    if (response.response.errorCode == ErrorCode.ERROR_DAILY_DIAMOND_LIMIT)
                    {
                        UIManager.Instance.ShowMessageBox(false, false, TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("ERROR_DAILY_DIAMOND_LIMIT"), null, null);
                    }
                    else if (response.response.errorCode == ErrorCode.ERROR_ITEM_EXCEED || response.response.errorCode == ErrorCode.ERROR_HP_EXCEED)
                    {
                        UIManager.Instance.ShowRollWord(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(response.response.errorCode.ToString()));
                    }
                }
                else
                {
                    Debug.Log("查询订单创建成功！");
                    data.isSuccess = true;
                }
                // These are filled from the response in both branches, so a failed create still
                // carries the server's product, trade number, type, amount, channel and
                // wxPayParam.
                data.productTid = response.response.productTid;
                data.tradeNo = response.response.tradeNo;
                data.type = response.response.type;
                data.payAmount = response.response.payAmount;
                data.wxOrderInfo = response.response.wxPayParam;
                data.channel = response.response.channel;
                TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_TradeOrderCreate(data));
            });
        }
    }

    #region 客户端模拟服务器操作
    /// <summary>
    /// 客户端单机模式数据操作
    /// </summary>
    class ClientCommand_C2S_TradeOrderCreate : ICommand
    {
        public void Excute(IMessage message)
        {
            IData getData = (IData)message.Data;
        }
    }
    #endregion
}
