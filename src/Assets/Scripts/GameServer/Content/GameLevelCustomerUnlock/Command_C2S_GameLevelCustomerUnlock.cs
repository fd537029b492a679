/*
 * Asks the server to unlock a special customer for a chapter, passing chapterId and customerId
 * from the request data. Unlike the focus and init commands, it shows no mask. Every reply,
 * success or error, becomes a Data_S2C_GameLevelCustomerUnlock posted to ServerManager as an S2C
 * message. That data holds the IDs the server sent back and an isSuccess flag.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network;
using LorroVo.Network.Proto;
using ProtoBuf;
using UnityEngine;
using UD = UDCore.UD;

namespace Assets.Scripts.GameServer.Content.GameLevelCustomerUnlock
{
    public class Command_C2S_GameLevelCustomerUnlock : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // Same as IsSingleType || SimulateServer; the local handler receives the message
            // unchanged.
            if (UD.Single.TSingle<ServerManager>.Instance.IsSingleType ||
                (!UD.Single.TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_GameLevelCustomerUnlock clientCommand = new ClientCommand_C2S_GameLevelCustomerUnlock();
                clientCommand.Excute(message);
            }
            else
            {
                Data_C2S_GameLevelCustomerUnlock sendData = message.Data as Data_C2S_GameLevelCustomerUnlock;

                GameLevelCustomerUnlockMessage sendMsg = new GameLevelCustomerUnlockMessage();
                sendMsg.request = new GameLevelCustomerUnlockRequest();
                sendMsg.request.chapterId = sendData.chapterId;
                sendMsg.request.customerId = sendData.customerId;
                NetworkManager.GameChannelCall(sendMsg, (IExtensible packet) =>
                {
                    GameLevelCustomerUnlockMessage recvMsgTemp = packet as GameLevelCustomerUnlockMessage;
                    // The IDs are copied from the response, not the request, before the error
                    // check, so the error log below can print them.
                    Data_S2C_GameLevelCustomerUnlock recvData = new Data_S2C_GameLevelCustomerUnlock();
                    recvData.chapterId = recvMsgTemp.response.chapterId;
                    recvData.customerId = recvMsgTemp.response.customerId;

                    // A failed unlock still posts a message, with isSuccess false, so the S2C side
                    // hears back either way.
                    if (recvMsgTemp.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        Debug.LogError("更新每章里特殊顾客展示失败" + recvData.chapterId + ":" + recvData.customerId);
                        recvData.isSuccess = false;
                    }
                    else
                    {
                        recvData.isSuccess = true;
                    }
                    //发送消息
                    UD.Single.TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_GameLevelCustomerUnlock(recvData));
                });
            }
        }
    }
}
