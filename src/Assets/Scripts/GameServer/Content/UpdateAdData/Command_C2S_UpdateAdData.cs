/*
 * Sends an ad-data refresh request and turns the result into a client-side reply. In single mode,
 * or when SimulateServer (inherited from CommandBase) is true, the message goes to
 * ClientCommand_C2S_UpdateAdData. Otherwise a global mask is shown and an UpdateAdDataMessage with
 * an empty request goes out over the game channel. The callback builds a success or failure
 * Data_S2C_UpdateAdData from the response's error code and sends it as Message_S2C_UpdateAdData
 * through ServerManager. It hides the mask last.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameStart;
using ProtoBuf;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.UpdateAdData
{
    /// <summary>
    /// Client to Server
    /// </summary>
    public class Command_C2S_UpdateAdData : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            #region 单机模式  or  Client端调用
            // The condition reduces to IsSingleType || SimulateServer.
            if (ServerManager.Instance.IsSingleType ||
               (!ServerManager.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_UpdateAdData _tempCommand = new ClientCommand_C2S_UpdateAdData();
                _tempCommand.Excute(message);
                return;
            }
            #endregion
            #region 留给真正的Server端实现
            // The mask is shown before the call and hidden only inside the response callback, so
            // it stays up until a response arrives.
            OverAllMaskMgr.Instance.ShowMask(true);
            var cmdMessage = message.Data as Data_C2S_UpdateAdData;
            LorroVo.Network.Proto.UpdateAdDataMessage rpcMessage = new LorroVo.Network.Proto.UpdateAdDataMessage();
            LorroVo.Network.Proto.UpdateAdDataRequest rpc = new LorroVo.Network.Proto.UpdateAdDataRequest();
            rpcMessage.request = rpc;
            LorroVo.Network.NetworkManager.GameChannelCall(rpcMessage, (packet) =>
            {
                var ret_msg = packet as LorroVo.Network.Proto.UpdateAdDataMessage;
                // Any code other than ERROR_OK takes the failure path, which stores the enum's
                // ToString text as ErrorCode.
                if (ret_msg.response.errorCode != LorroVo.Network.Proto.ErrorCode.ERROR_OK)
                {
                    Data_S2C_UpdateAdData fail_data = new Data_S2C_UpdateAdData(ret_msg.response.errorCode.ToString());
                    ServerManager.Instance.SendMessage(new Message_S2C_UpdateAdData(fail_data));
                }
                else
                {
                    // On success the whole response is passed on, and the data constructor copies
                    // the ad fields out of response.adData.
                    Data_S2C_UpdateAdData successData = new Data_S2C_UpdateAdData(ret_msg.response);
                    ServerManager.Instance.SendMessage(new Message_S2C_UpdateAdData(successData));
                }
                // This runs after both branches, so the mask is hidden once the reply message has
                // been sent.
                OverAllMaskMgr.Instance.ShowMask(false);
            });
            #endregion
        }
    }
    //Client端进行调用
    internal class ClientCommand_C2S_UpdateAdData : ICommand
    {
        public void Excute(IMessage message)
        {
            var messageC2S = message.Data as Data_C2S_UpdateAdData;
        }
    }
}
