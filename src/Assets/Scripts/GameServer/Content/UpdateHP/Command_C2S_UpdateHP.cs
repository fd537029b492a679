/*
 * Sends an HP update request to the game server and reports whether it succeeded. With
 * SimulateServer overridden to false, only single mode takes the local ClientCommand_C2S_UpdateHP
 * path. Otherwise a global mask is shown and an UpdateHPMessage with an empty request goes out
 * over the game channel. The callback sets isSuccess from the error code, logs the outcome and
 * sends Message_S2C_UpdateHP through ServerManager. It then hides the mask.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameStart;
using ProtoBuf;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.GameServer.Content.UpdateHP
{
    /// <summary>
    /// Client to Server
    /// </summary>
    public class Command_C2S_UpdateHP : CommandBase
    {
        /// <summary>
        /// Returning false makes the mode check below depend only on IsSingleType.
        /// </summary>
        protected override bool SimulateServer => false;

        protected override void DoExcute(IMessage message)
        {
            #region 单机模式  or   Client端调用
            // In networked mode this is false, so execution falls through to the server call.
            if (ServerManager.Instance.IsSingleType ||
                (!ServerManager.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_UpdateHP _tempCommand = new ClientCommand_C2S_UpdateHP();
                _tempCommand.Excute(message);
                return;
            }
            #endregion
            #region 留给真正的Server端实现
            OverAllMaskMgr.Instance.ShowMask(true);
            var cmdMessage = message.Data as Data_C2S_UpdateHP;
            LorroVo.Network.Proto.UpdateHPMessage rpcMessage = new LorroVo.Network.Proto.UpdateHPMessage();
            LorroVo.Network.Proto.UpdateHPRequest rpc = new LorroVo.Network.Proto.UpdateHPRequest();
            rpcMessage.request = rpc;
            LorroVo.Network.NetworkManager.GameChannelCall(rpcMessage, (packet) =>
            {
                var ret_msg = packet as LorroVo.Network.Proto.UpdateHPMessage;
                // One reply object serves both outcomes, and only the success flag differs, since
                // the error code is logged but not stored in the reply.
                Data_S2C_UpdateHP data = new Data_S2C_UpdateHP();
                if (ret_msg.response.errorCode != LorroVo.Network.Proto.ErrorCode.ERROR_OK)
                {
                    data.isSuccess = false;
                    Debug.LogError("行动力回复失败！错误代码：" + ret_msg.response.errorCode);
                }
                else
                {
                    data.isSuccess = true;
                    Debug.Log("行动力回复成功！" + ret_msg.response.errorCode);
                }
                // The reply is sent whatever the outcome, before the mask is hidden.
                ServerManager.Instance.SendMessage(new Message_S2C_UpdateHP(data));
                OverAllMaskMgr.Instance.ShowMask(false);
            });
            #endregion
        }
    }
    //Client端进行调用
    internal class ClientCommand_C2S_UpdateHP : ICommand
    {
        public void Excute(IMessage message)
        {
            var messageC2S = message.Data as Data_C2S_UpdateHP;
        }
    }
}
