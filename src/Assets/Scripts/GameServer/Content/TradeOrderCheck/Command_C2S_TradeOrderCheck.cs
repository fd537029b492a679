/*
 * Asks the game server whether a payment order is in effect and forwards the answer as an
 * S2C_TradeOrderCheck message. DoExcute copies the order ID, product ID and trade number into the
 * request and sends it through NetworkManager.GameChannelCall. The callback fills a
 * Data_S2C_TradeOrderCheck and hands it to ServerManager.SendMessage. No screen mask is shown
 * around this call. In single mode, or when SimulateServer is set, the local ClientCommand takes
 * the message and the method returns without sending.
 */
using LorroVo;
using LorroVo.Network;
using LorroVo.Network.Proto;
using UDCore;
using UDCore.UD.Single;
using UnityEngine;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.TradeOrderCheck
{
    public class Command_C2S_TradeOrderCheck : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_TradeOrderCheck clientCommand = new ClientCommand_C2S_TradeOrderCheck();
                clientCommand.Excute(message);
                return;
            }

            // A non-matching Data type makes the as-cast null, and reading OrderId then throws.
            Data_C2S_TradeOrderCheck getData = message.Data as Data_C2S_TradeOrderCheck;

            TradeOrderCheckMessage request = new TradeOrderCheckMessage();
            request.request = new TradeOrderCheckRequest();
            request.request.orderId = getData.OrderId;
            request.request.productId = getData.ProductId;
            request.request.tradeNo = getData.TradeNo;

            NetworkManager.GameChannelCall(request, (packet) => 
            {
                TradeOrderCheckMessage response = packet as TradeOrderCheckMessage;

                Data_S2C_TradeOrderCheck data = new Data_S2C_TradeOrderCheck();
                // A non-OK code sets isSuccess to false and logs the code as an error; nothing is
                // shown to the player.
                if (response.response.errorCode != ErrorCode.ERROR_OK)
                {
                    data.isSuccess = false;
                    Debug.LogError("查询生效订单失败！错误代码：" + response.response.errorCode.ToString());
                }
                else
                {
                    data.isSuccess = true;
                }
                // These are copied in both branches, so even a failed check reports the order,
                // product and trade number the server returned.
                data.orderId = response.response.orderId;
                data.productId = response.response.productId;
                data.tradeNo = response.response.tradeNo;
                TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_TradeOrderCheck(data));
            });
        }
    }

    #region 客户端模拟服务器操作
    /// <summary>
    /// 客户端单机模式数据操作
    /// </summary>
    class ClientCommand_C2S_TradeOrderCheck : ICommand
    {
        public void Excute(IMessage message)
        {
            IData getData = (IData)message.Data;
        }
    }
    #endregion
}
