/*
 * Sends the UpdateInfinityHP request to the game server and turns the reply into a
 * Message_S2C_UpdateInfinityHP, which it posts through ServerManager.SendMessage. If the server
 * manager is in single mode or SimulateServer is set, ClientCommand_C2S_UpdateInfinityHP takes the
 * message instead and no request is sent. A global mask is shown before the call. The reply
 * handler hides it again after the local message has been sent, in both the error branch and the
 * success branch.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameStart;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.UpdateInfinityHP
{
    public class Command_C2S_UpdateInfinityHP : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // The test reduces to IsSingleType || SimulateServer. For example, with IsSingleType
            // false and SimulateServer true the second operand is true, so the call stays local
            // and no network request is made.
            if (UDCore.UD.Single.TSingle<ServerManager>.Instance.IsSingleType || (!UDCore.UD.Single.TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_UpdateInfinityHP c = new ClientCommand_C2S_UpdateInfinityHP();
                c.Excute(message);
                return;
            }

            //获取数据
            OverAllMaskMgr.Instance.ShowMask(true);
            var mData = message.Data;

            // Only an empty UpdateInfinityHPRequest is attached, so the call carries no
            // parameters.
            LorroVo.Network.Proto.UpdateInfinityHPMessage msg = new LorroVo.Network.Proto.UpdateInfinityHPMessage();
            LorroVo.Network.Proto.UpdateInfinityHPRequest request = new LorroVo.Network.Proto.UpdateInfinityHPRequest();
            //请求参数
            msg.request = request;

            LorroVo.Network.NetworkManager.GameChannelCall(msg, delegate (ProtoBuf.IExtensible packet)
            {
                LorroVo.Network.Proto.UpdateInfinityHPMessage messageResponse = packet as LorroVo.Network.Proto.UpdateInfinityHPMessage;

                if (messageResponse.response.errorCode != LorroVo.Network.Proto.ErrorCode.ERROR_OK)
                {
                    // On failure the enum error code is turned into text with ToString, so the
                    // payload holds the member name instead of the response object.
                    Data_S2C_UpdateInfinityHP data = new Data_S2C_UpdateInfinityHP(messageResponse.response.errorCode.ToString());
                    //发送本地消息
                    TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_UpdateInfinityHP(data));
                }
                else
                {
                    //构造数据
                    Data_S2C_UpdateInfinityHP data = new Data_S2C_UpdateInfinityHP(messageResponse.response);
                    //发送本地消息
                    TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_UpdateInfinityHP(data));
                }

                OverAllMaskMgr.Instance.ShowMask(false);
            });
        }
    }

    class ClientCommand_C2S_UpdateInfinityHP : ICommand
    {
        public void Excute(IMessage message)
        {
            var data = message.Data;
        }
    }
}
