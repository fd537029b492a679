/*
 * Turns a request to finish a shop order into a game-channel call, or hands it to
 * ClientCommand_C2S_OrderComplete when the server manager runs in single mode or simulates the
 * server. orderId, shopId and the usePay flag go into a protobuf OrderCompleteMessage. On failure
 * the callback logs and shows a localized message box. In every case it builds
 * Data_S2C_OrderComplete and posts it through ServerManager as Message_S2C_OrderComplete, which
 * Command_S2C_OrderComplete hands on.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.UI;
using LorroVo.Network;
using LorroVo.Network.Proto;
using ProtoBuf;
using UDCore.UD.Unity;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.GameServer.Content.OrderComplete
{
    public class Command_C2S_OrderComplete : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // The branch runs when IsSingleType is true, or when it is false and SimulateServer is
            // set; in either case no network request is made.
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_OrderComplete clientCommand = new ClientCommand_C2S_OrderComplete();
                clientCommand.Excute(message);

                return;
            }

            Data_C2S_OrderComplete msgData = message.Data as Data_C2S_OrderComplete;

            OrderCompleteMessage req = new OrderCompleteMessage();
            req.request = new OrderCompleteRequest();
            req.request.orderId = msgData.orderId;
            req.request.shopId = msgData.shopId;
            // The client-side usePay flag is sent under the wire name useDiamond.
            req.request.useDiamond = msgData.usePay;

            NetworkManager.GameChannelCall(req,
                (IExtensible packet) =>
                {
                    OrderCompleteMessage msg = packet as OrderCompleteMessage;
                    Data_S2C_OrderComplete data = new Data_S2C_OrderComplete();
                    if (msg.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        Debug.LogError("完成订单失败！错误代码：" + msg.response.errorCode.ToString());
                        data.isSuccess = false;
                        // The box text is looked up by the error code's enum name, so each code
                        // needs a matching language entry.
                        UIManager.Instance.ShowMessageBox(false, false, LanguageManager.Instance.GetLanguageStr(msg.response.errorCode.ToString()), null);
                    }
                    else
                    {
                        data.isSuccess = true;
                    }

                    // shopId and orderId are copied from the response even on failure, so
                    // listeners can match the reply to its order.
                    data.shopId = msg.response.shopId;
                    data.orderId = msg.response.orderId;

                    TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_OrderComplete(data));
                });
        }
    }
}
