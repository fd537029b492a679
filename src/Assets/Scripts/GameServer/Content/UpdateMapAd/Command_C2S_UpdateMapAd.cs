/*
 * Sends an empty UpdateMapAd request to the game server while a global mask is shown, and hides
 * the mask when the reply handler runs. The reply content is not read here and no local message is
 * posted. In single mode or with SimulateServer set, the message goes to
 * ClientCommand_C2S_UpdateMapAd, and neither the mask nor the request is used.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameStart;
using UDCore.UD.Single;
using UDCore.UD.Unity;

namespace Assets.Scripts.GameServer.Content.UpdateMapAd
{
    public class Command_C2S_UpdateMapAd : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            if (UDCore.UD.Single.TSingle<ServerManager>.Instance.IsSingleType || (!UDCore.UD.Single.TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_UpdateMapAd c = new ClientCommand_C2S_UpdateMapAd();
                c.Excute(message);
                return;
            }

            //获取数据
            OverAllMaskMgr.Instance.ShowMask(true);
            var mData = message.Data;


            LorroVo.Network.Proto.UpdateMapAdMessage msg = new LorroVo.Network.Proto.UpdateMapAdMessage();
            LorroVo.Network.Proto.UpdateMapAdRequest request = new LorroVo.Network.Proto.UpdateMapAdRequest();
            //请求参数
            msg.request = request;
            //发送游戏区消息
            LorroVo.Network.NetworkManager.GameChannelCall(msg, delegate (ProtoBuf.IExtensible packet)
            {
                // The mask raised at the start of DoExcute is hidden only here, so it stays up
                // until the reply handler runs.
                OverAllMaskMgr.Instance.ShowMask(false);
            });

        }
    }

    class ClientCommand_C2S_UpdateMapAd : ICommand
    {
        public void Excute(IMessage message)
        {
            var data = message.Data;
        }
    }
}
