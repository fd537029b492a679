/*
 * Sends a level-gift claim to the game server and reports the outcome as an S2C_TakeLevelGift
 * message. DoExcute copies levelString into the request's levelId and taskId into taskId, then
 * calls NetworkManager.GameChannelCall. The callback wraps either the response or a failure record
 * into a Data_S2C_TakeLevelGift, the shape Command_S2C_TakeLevelGift unpacks, and hands it to
 * ServerManager.SendMessage. The screen mask covers the span from sending to the reply. In single
 * mode, or when SimulateServer is set, the local ClientCommand gets the message and nothing is
 * sent.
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

namespace Assets.Scripts.GameServer.Content.TakeLevelGift
{
    public class Command_C2S_TakeLevelGift : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_TakeLevelGift clientCommand = new ClientCommand_C2S_TakeLevelGift();
                clientCommand.Excute(message);
            }
            else
            {
                OverAllMaskMgr.Instance.ShowMask(true);
                // message.Data must be a Data_C2S_TakeLevelGift; with any other type the as-cast
                // gives null, and reading levelString throws before a request is built.
                Data_C2S_TakeLevelGift getData = message.Data as Data_C2S_TakeLevelGift;

                TakeLevelGiftMessage request = new TakeLevelGiftMessage();
                TakeLevelGiftRequest sendData = new TakeLevelGiftRequest();
                sendData.levelId = getData.levelString;
                sendData.taskId = getData.taskId;
                request.request = sendData;
                NetworkManager.GameChannelCall(request, (packet) =>
                {
                    TakeLevelGiftMessage responseMessage = packet as TakeLevelGiftMessage;
                    if (responseMessage.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        // On failure the level and task come from the captured request data, not
                        // the response, so the S2C data still names the gift that was asked for.
                        // The error is the code's enum name.
                        Data_S2C_TakeLevelGift data = new Data_S2C_TakeLevelGift(getData.levelString, getData.taskId, responseMessage.response.errorCode.ToString());
                        TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_TakeLevelGift(data));
                    }
                    else
                    {
                        Data_S2C_TakeLevelGift data = new Data_S2C_TakeLevelGift(responseMessage.response);
                        TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_TakeLevelGift(data));
                    }
                    // This runs after either branch, so the mask stays up until the result has
                    // been sent on.
                    OverAllMaskMgr.Instance.ShowMask(false);
                });
            }
        }
    }

    #region 客户端模拟服务器操作
    /// <summary>
    /// 客户端单机模式数据操作
    /// </summary>
    class ClientCommand_C2S_TakeLevelGift : ICommand
    {
        public void Excute(IMessage message)
        {
            IData getData = (IData)message.Data;
        }
    }
    #endregion
}
