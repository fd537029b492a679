/*
 * Sends an energy-data refresh request and turns the result into a client-side reply. In single
 * mode, or when the inherited SimulateServer is true, the message goes to
 * ClientCommand_C2S_UpdateEnergyData. Otherwise a global mask is shown and an
 * UpdateEnergyDataMessage with an empty request goes out over the game channel. The callback wraps
 * either the error code's text or the response in a Data_S2C_UpdateEnergyData and sends it as
 * Message_S2C_UpdateEnergyData through ServerManager. It then hides the mask.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameStart;
using ProtoBuf;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.UpdateEnergyData
{
    /// <summary>
    /// Client to Server
    /// </summary>
    public class Command_C2S_UpdateEnergyData : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            #region 单机模式  or  Client端调用
            // The condition reduces to IsSingleType || SimulateServer; SimulateServer is not
            // overridden in this class.
            if (ServerManager.Instance.IsSingleType ||
               (!ServerManager.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_UpdateEnergyData _tempCommand = new ClientCommand_C2S_UpdateEnergyData();
                _tempCommand.Excute(message);
                return;
            }
            #endregion
            #region 留给真正的Server端实现
            // The mask stays up from here until the response callback hides it.
            OverAllMaskMgr.Instance.ShowMask(true);
            var cmdMessage = message.Data as Data_C2S_UpdateEnergyData;
            LorroVo.Network.Proto.UpdateEnergyDataMessage rpcMessage = new LorroVo.Network.Proto.UpdateEnergyDataMessage();
            LorroVo.Network.Proto.UpdateEnergyDataRequest rpc = new LorroVo.Network.Proto.UpdateEnergyDataRequest();
            rpcMessage.request = rpc;
            LorroVo.Network.NetworkManager.GameChannelCall(rpcMessage, (packet) =>
            {
                var ret_msg = packet as LorroVo.Network.Proto.UpdateEnergyDataMessage;
                // Any error code other than ERROR_OK sends a failure reply whose ErrorCode is the
                // enum name.
                if (ret_msg.response.errorCode != LorroVo.Network.Proto.ErrorCode.ERROR_OK)
                {
                    Data_S2C_UpdateEnergyData fail_data = new Data_S2C_UpdateEnergyData(ret_msg.response.errorCode.ToString());
                    ServerManager.Instance.SendMessage(new Message_S2C_UpdateEnergyData(fail_data));
                }
                else
                {
                    // The success path passes the response on, and the data constructor keeps its
                    // energyData.
                    Data_S2C_UpdateEnergyData successData = new Data_S2C_UpdateEnergyData(ret_msg.response);
                    ServerManager.Instance.SendMessage(new Message_S2C_UpdateEnergyData(successData));
                }
                // The mask is hidden after the reply message for either branch has been sent.
                OverAllMaskMgr.Instance.ShowMask(false);
            });
            #endregion
        }
    }
    //Client端进行调用
    internal class ClientCommand_C2S_UpdateEnergyData : ICommand
    {
        public void Excute(IMessage message)
        {
            var messageC2S = message.Data as Data_C2S_UpdateEnergyData;
        }
    }
}
