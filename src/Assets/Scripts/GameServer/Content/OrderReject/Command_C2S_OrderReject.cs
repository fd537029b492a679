/*
 * Sends a cancel-order request to the server, or hands it to a local handler. In single-player
 * mode, or when SimulateServer is true, ClientCommand_C2S_OrderReject receives the message.
 * Otherwise the shop and order ids go out in an OrderRejectRequest through
 * NetworkManager.GameChannelCall. The reply becomes a Data_S2C_OrderReject, which is wrapped in
 * Message_S2C_OrderReject and passed to ServerManager.SendMessage.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using LorroVo.Network;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.OrderReject
{
    /// <summary>
    /// 取消订单
    /// </summary>
    public class Command_C2S_OrderReject : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // The condition reduces to IsSingleType || SimulateServer, because the right-hand
            // check only runs once IsSingleType is false.
            if (ServerManager.Instance.IsSingleType || (!ServerManager.Instance.IsSingleType && SimulateServer))
            {
                var commad = new ClientCommand_C2S_OrderReject();
                commad.Excute(message);
            }
            else
            {
                // If the payload is any other type, data is null and reading data.orderId throws
                // NullReferenceException.
                var data = message.Data as Data_C2S_OrderReject;
                var requestMsg = new OrderRejectMessage();
                requestMsg.request = new OrderRejectRequest();
                requestMsg.request.orderId = data.orderId;
                requestMsg.request.shopId = data.shopId;

                NetworkManager.GameChannelCall(requestMsg, (packet) =>
                {
                    var responseMsg = packet as OrderRejectMessage;
                    var resultData = new Data_S2C_OrderReject();
                    // Every code other than ERROR_OK marks the result as failed and is logged, but
                    // the result message is still sent.
                    if (responseMsg.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        resultData.isSuccess = false;
                        UnityEngine.Debug.LogError("取消订单失败！错误代码：" + responseMsg.response.errorCode.ToString());
                    }
                    else
                    {
                        resultData.isSuccess = true;
                    }
                    resultData.shopId = responseMsg.response.shopId;
                    resultData.orderId = responseMsg.response.orderId;
                    ServerManager.Instance.SendMessage(new Message_S2C_OrderReject(resultData));
                });
            }
        }
    }

    internal class ClientCommand_C2S_OrderReject : ICommand
    {

        public void Excute(IMessage message)
        {
            var data = message.Data as Data_C2S_OrderReject;

        }
    }
}
