/*
 * Sends a sign-in request of the chosen sign type to the game server and copies the returned
 * counters into the check-in data of GameDataManager. It then reports the outcome by sending a
 * Message_S2C_SignIn through ServerManager, which Command_S2C_SignIn passes on to DoneCallBack. In
 * single mode, or when SimulateServer is true, ClientCommand_C2S_SignIn handles the message and
 * nothing goes over the network.
 */
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using LorroVo.Network.Proto;
using LorroVo.Network;
using UnityEngine;
using Assets.Scripts.GameServer;
using Assets.Scripts.FrameWork.Managers;

namespace Assets.Scripts.GameServer.Content.SignIn
{
    public class Command_C2S_SignIn : Assets.Scripts.GameServer.Base.CommandBase
    {
        /// <summary>
        /// Returns the base value unchanged, so the choice between local handling and the network
        /// below follows CommandBase.
        /// </summary>
        protected override bool SimulateServer
        {
            get
            {
                return base.SimulateServer;
            }
        }

        protected override void DoExcute(IMessage message)
        {
            if(TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && this.SimulateServer))
            {
                ClientCommand_C2S_SignIn client = new ClientCommand_C2S_SignIn();
                client.Excute(message);
                return;
            }

            // message.Data has to be a Data_C2S_SignIn; its signType becomes the request type.
            Data_C2S_SignIn data = message.Data as Data_C2S_SignIn;
            SignInMessage sendMsg = new SignInMessage();
            sendMsg.request = new SignInRequest();
            sendMsg.request.type = data.signType;
            NetworkManager.GameChannelCall(sendMsg, ( packet) =>
            {
                var msg = packet as SignInMessage;

                Data_S2C_SignIn returnData = new Data_S2C_SignIn();
                // The total is copied before the error code is checked, so it is overwritten even
                // when the reply reports a failure.
                TSingleBehaviour<GameDataManager>.Instance.GetDataCheckIn.totalSignCount = msg.response.totalSignCount;
                // Only the counter matching the reply's type is copied. Type 2 updates
                // paySignCount and leaves the free and monthly counters alone, and a type other
                // than 1, 2 or 3 updates none of them.
                switch (msg.response.type)
                {
                    case 1:
                        TSingleBehaviour<GameDataManager>.Instance.GetDataCheckIn.freeSignCount = msg.response.freeSignCount;
                        break;
                    case 2:
                        TSingleBehaviour<GameDataManager>.Instance.GetDataCheckIn.paySignCount = msg.response.paySignCount;
                        break;
                    case 3:
                        TSingleBehaviour<GameDataManager>.Instance.GetDataCheckIn.monthlyFreeSignCount = msg.response.monthlyFreeSignCount;
                        break;
                }
                returnData.signType = msg.response.type;
                if (msg.response.errorCode != ErrorCode.ERROR_OK)
                {
                    returnData.isSuccess = false;
                    Debug.LogError("每日签到失败！错误代码：" + msg.response.errorCode.ToString() + ":" + msg.response.type);
                }
                else
                {
                    returnData.isSuccess = true;
                }
                // The result message is sent in both the success case and the failure case, so the
                // waiting callback is reached either way.
                TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_SignIn(returnData));
            });
        }
    }

    internal class ClientCommand_C2S_SignIn : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_SignIn data = message.Data as Data_C2S_SignIn;
        }
    }
}
