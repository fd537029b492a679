/*
 * Reports an ad view to the game server and delivers its reply as Data_S2C_WatchAd. The C2S
 * command either runs a local command, or shows the mask, copies the six request fields into a
 * WatchAdRequest and calls NetworkManager.GameChannelCall. The callback sends Message_S2C_WatchAd
 * through ServerManager and then hides the mask. Command_S2C_WatchAd passes that data to
 * DoneCallBack under the S2C_WatchAd ID.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network;
using LorroVo.Network.Proto;
using UDCore.UD.Single;
using Assets.Scripts.GameStart;

namespace Assets.Scripts.GameServer.Content.WatchAd
{
    #region C2S

    public class Command_C2S_WatchAd : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // Single mode, or SimulateServer as set by CommandBase, runs the local command and
            // returns before the mask is shown.
            if (TSingle<ServerManager>.Instance.IsSingleType
                || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer)
                )
            {
                ClientCommand_C2S_WatchAd cmd = new ClientCommand_C2S_WatchAd();
                cmd.Excute(message);
                return;
            }
            OverAllMaskMgr.Instance.ShowMask(true);
            Data_C2S_WatchAd data = message.Data as Data_C2S_WatchAd;

            WatchAdMessage msg = new WatchAdMessage();
            WatchAdRequest request = new WatchAdRequest();
            request.adType = data.adType;
            // isDone is sent as done; questId, questSlotId, energyId and itemId are sent whatever
            // adType is, and stay at 0 when the caller doesn't set them.
            request.done = data.isDone;
            request.questId = data.questId;
            request.questSlotId = data.questSlotId;
            request.energyId = data.energyId;
            msg.request = request;
            request.itemId = data.itemId;
            NetworkManager.GameChannelCall(msg, (packet) =>
            {
                WatchAdMessage recData = (packet as WatchAdMessage);
                // Any code other than ERROR_OK is passed on as its enum name in text, with no other
                // response fields.
                if (recData.response.errorCode != ErrorCode.ERROR_OK)
                {
                    Data_S2C_WatchAd returnData = new Data_S2C_WatchAd(recData.response.errorCode.ToString());
                    TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_WatchAd(returnData));
                }
                else
                {
                    Data_S2C_WatchAd returnData = new Data_S2C_WatchAd(recData.response);
                    TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_WatchAd(returnData));
                }


                // Runs after either branch, so the mask is hidden on failure as well as on
                // success.
                OverAllMaskMgr.Instance.ShowMask(false);
            });
        }
    }
    class ClientCommand_C2S_WatchAd : ICommand
    {
        public void Excute(IMessage message)
        {
            var data = message.Data;
        }
    }
    #endregion
    #region S2C
    public class Command_S2C_WatchAd : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(Assets.Scripts.GameServer.MessageRegister.EnumMessageID.S2C_WatchAd, GetData(message));
        }
        Data_S2C_WatchAd GetData(IMessage message)
        {
            // Throws InvalidCastException for any other message type.
            Message_S2C_WatchAd msg = (Message_S2C_WatchAd)message;
            return msg.Data as Data_S2C_WatchAd;
        }
    }
    #endregion
}
