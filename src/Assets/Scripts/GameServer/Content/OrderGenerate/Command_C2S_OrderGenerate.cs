/*
 * Asks the game channel to generate shop orders, or hands the request to
 * ClientCommand_C2S_OrderGenerate when the server manager runs in single mode or simulates the
 * server. The request carries no fields. The callback writes the response's nextGenerateTime into
 * GameDataManager's order data and logs the outcome. It does not post a Message_S2C_OrderGenerate
 * through ServerManager.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network;
using LorroVo.Network.Proto;
using ProtoBuf;
using UDCore.UD.Unity;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.GameServer.Content.OrderGenerate
{
    public class Command_C2S_OrderGenerate : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // The branch runs when IsSingleType is true, or when it is false and SimulateServer is
            // set; in either case no network request is made.
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_OrderGenerate clientCommand = new ClientCommand_C2S_OrderGenerate();
                clientCommand.Excute(message);

                return;
            }

            Data_C2S_OrderGenerate msgData = message.Data as Data_C2S_OrderGenerate;

            OrderGenerateMessage req = new OrderGenerateMessage();
            req.request = new OrderGenerateRequest();
            
            NetworkManager.GameChannelCall(req,
                (IExtensible packet) =>
                {
                    OrderGenerateMessage msg = packet as OrderGenerateMessage;
                    if (msg.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        Debug.LogError("生成订单失败！错误代码：" + msg.response.errorCode.ToString());
                        // On an error, nextGenerateTime keeps its previous value.
                        return;
                    }

                    GameDataManager.Instance.GetDataOrderInfo.nextGenerateTime = msg.response.nextGenerateTime;//更新下次生成订单的时间

                    Debug.Log("生成订单成功！");
                });
        }
    }
}
