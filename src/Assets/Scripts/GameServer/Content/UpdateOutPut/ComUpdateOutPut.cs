/*
 * Sends a shop profit update to the game server and turns its reply into an S2C message in the
 * program's own message loop. Command_C2S_UpdateOutPut either hands the message to a local command
 * or builds a ShopUpdateProfitMessage from the shop ID and calls NetworkManager.GameChannelCall.
 * The callback fills Data_S2C_UpdateOutPut and sends Message_S2C_UpdateOutPut through
 * ServerManager. A full-screen mask from OverAllMaskMgr is shown before the call and hidden in the
 * callback.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network;
using LorroVo.Network.Proto;
using UDCore.UD.Single;
using Assets.Scripts.GameStart;

namespace Assets.Scripts.GameServer.Content.UpdateOutPut
{
    #region C2S

    public class Command_C2S_UpdateOutPut : CommandBase
    {
        protected override bool SimulateServer
        {
            get
            {
                return false;
            }
        }

        protected override void DoExcute(IMessage message)
        {

            // With SimulateServer fixed at false, this test reduces to IsSingleType: in single
            // mode the local command runs and DoExcute returns, so nothing goes over the network.
            if (TSingle<ServerManager>.Instance.IsSingleType
                || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer)
                )
            {
                ClientCommand_C2S_UpdateOutPut cmd = new ClientCommand_C2S_UpdateOutPut();
                cmd.Excute(message);
                return;
            }

            Assets.Scripts.GameStart.OverAllMaskMgr.Instance.ShowMask(true);

            Data_C2S_UpdateOutPut data = message.Data as Data_C2S_UpdateOutPut;
            ShopUpdateProfitMessage msg = new ShopUpdateProfitMessage();
            msg.request = new ShopUpdateProfitRequest();
            msg.request.shopId = data.shopID;

            NetworkManager.GameChannelCall(msg, (packet) =>
            {
                ShopUpdateProfitMessage pktData = packet as ShopUpdateProfitMessage;
                // shopId and profit are copied from the response whether or not errorCode is
                // ERROR_OK, so only isSuccess tells the two cases apart.
                Data_S2C_UpdateOutPut udata = new Data_S2C_UpdateOutPut();
                udata.shopID = pktData.response.shopId;
                udata.profit = pktData.response.profit;

                if (pktData.response.errorCode != ErrorCode.ERROR_OK)
                {
                    udata.isSuccess = false;
                    UnityEngine.Debug.LogError("更新收益失败！错误代码：" + pktData.response.errorCode);
                }
                else
                {
                    udata.isSuccess = true;
                    UnityEngine.Debug.Log("更新收益成功！" + pktData.response.shopId + " : " + pktData.response.profit);
                }

                TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_UpdateOutPut(udata));
                // The mask is hidden only after the S2C message has been sent.
                Assets.Scripts.GameStart.OverAllMaskMgr.Instance.ShowMask(false);
            });
        }
    }
    class ClientCommand_C2S_UpdateOutPut : ICommand
    {
        public void Excute(IMessage message)
        {
            var data = message.Data;
        }
    }

    #endregion
}
