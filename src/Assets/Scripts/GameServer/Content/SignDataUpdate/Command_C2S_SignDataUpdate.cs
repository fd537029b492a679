/*
 * Asks the game server for the current sign-in data and writes the returned SignData into the
 * check-in store of GameDataManager. If ServerManager is in single mode, or this command simulates
 * the server, ClientCommand_C2S_SignDataUpdate gets the message instead and no network call is
 * made. The reply is not turned into an S2C message; success and failure are only logged.
 */
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using Assets.Scripts.GameServer;
using LorroVo.Network;
using LorroVo.Network.Proto;
using Assets.Scripts.GameStart;
using ProtoBuf;
using UnityEngine;
using Assets.Scripts.FrameWork.Managers;
namespace Assets.Scripts.GameServer.Content.SignDataUpdate
{
    public class Command_C2S_SignDataUpdate : Assets.Scripts.GameServer.Base.CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // The test works out to IsSingleType || SimulateServer. For example, with IsSingleType
            // false and SimulateServer true, the local branch is still taken.
            if(TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && this.SimulateServer))
            {
                ClientCommand_C2S_SignDataUpdate client = new ClientCommand_C2S_SignDataUpdate();
                client.Excute(message);
                return;
            }

            Data_C2S_SignDataUpdate data = message.Data as Data_C2S_SignDataUpdate;
            
            SignDataUpdateMessage sendMsg = new SignDataUpdateMessage();
            // The request carries no fields; the server alone decides what sign-in data to return.
            SignDataUpdateRequset request = new SignDataUpdateRequset();
            sendMsg.request = request;
            Debug.Log("发送签到消息");
            NetworkManager.GameChannelCall(sendMsg, ( packet) =>
            {
                var msg = packet as SignDataUpdateMessage;
                // Any error code other than ERROR_OK returns here, so the stored check-in data
                // stays as it was.
                if(msg.response.errorCode != ErrorCode.ERROR_OK)
                {
                    Debug.LogError("更新签到数据失败！错误代码：" + msg.response.errorCode.ToString());
                    return;
                }
                Debug.Log("更新签到数据成功" );
                SignData signData = msg.response.signData;
                //更新签到数据
                TSingleBehaviour<GameDataManager>.Instance.GetDataCheckIn.SetData(signData);
            });
        }
    }

    internal class ClientCommand_C2S_SignDataUpdate : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_SignDataUpdate data = message.Data as Data_C2S_SignDataUpdate;
        }
    }
}
