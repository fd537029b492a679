/*
 * Forwards a take-infinity-HP request to the game server and turns the reply into an S2C message.
 * DoExcute reads energyId from the incoming data and sends it through
 * NetworkManager.GameChannelCall. In the callback it builds a Data_S2C_TakeInfinityHP from either
 * the error code text or the full response, then passes it to ServerManager.SendMessage. A screen
 * mask is shown before the call and hidden in the callback. In single mode, or when SimulateServer
 * is set, the message goes to the local ClientCommand instead and no request is sent.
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
using Assets.Scripts.GameStart;

namespace Assets.Scripts.GameServer.Content.TakeInfinityHP
{
    public class Command_C2S_TakeInfinityHP : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // This reduces to IsSingleType || SimulateServer; either one routes the message to the
            // local command.
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_TakeInfinityHP clientCommand = new ClientCommand_C2S_TakeInfinityHP();
                clientCommand.Excute(message);
            }
            else
            {
                OverAllMaskMgr.Instance.ShowMask(true);
                Data_C2S_TakeInfinityHP getData = message.Data as Data_C2S_TakeInfinityHP;

                TakeInfinityHPMessage request = new TakeInfinityHPMessage();
                TakeInfinityHPRequest sendData = new TakeInfinityHPRequest();
                sendData.energyId = getData.energyId;
                request.request = sendData;
                NetworkManager.GameChannelCall(request, (packet) =>
                {
                    TakeInfinityHPMessage responseMessage = packet as TakeInfinityHPMessage;
                    // Any non-OK code takes the error path, which passes only the code's enum name
                    // as text.
                    if (responseMessage.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        Data_S2C_TakeInfinityHP data = new Data_S2C_TakeInfinityHP(responseMessage.response.errorCode.ToString());
                        TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_TakeInfinityHP(data));
                    }
                    else
                    {
                        Data_S2C_TakeInfinityHP data = new Data_S2C_TakeInfinityHP(responseMessage.response);
                        TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_TakeInfinityHP(data));
                    }
                    // This runs after either branch, so the mask stays up until the reply has been
                    // forwarded.
                    OverAllMaskMgr.Instance.ShowMask(false);
                });
            }
        }
    }

    #region 客户端模拟服务器操作
    /// <summary>
    /// 客户端单机模式数据操作
    /// </summary>
    class ClientCommand_C2S_TakeInfinityHP : ICommand
    {
        public void Excute(IMessage message)
        {
            IData getData = (IData)message.Data;
        }
    }
    #endregion
}
