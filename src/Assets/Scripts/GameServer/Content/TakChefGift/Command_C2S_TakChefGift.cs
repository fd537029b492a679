/*
 * Asks the game server to grant a chef gift for a given gift ID and chef level, then passes the
 * result to ServerManager as a Message_S2C_TakChefGift. A screen mask is shown for the time the
 * request is outstanding. In single mode, or when SimulateServer is true,
 * ClientCommand_C2S_TakChefGift gets the message, no mask is shown and nothing is sent. Success
 * and failure build the result through different Data_S2C_TakChefGift constructors.
 */
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using Assets.Scripts.GameServer;
using LorroVo.Network;
using LorroVo.Network.Proto;
using Assets.Scripts.GameStart;
using ProtoBuf;

namespace Assets.Scripts.GameServer.Content.TakChefGift
{
    public class Command_C2S_TakChefGift : Assets.Scripts.GameServer.Base.CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            if(TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && this.SimulateServer))
            {
                ClientCommand_C2S_TakChefGift client = new ClientCommand_C2S_TakChefGift();
                client.Excute(message);
                return;
            }

            // The mask goes up before the call and comes down only inside the reply callback, so
            // it stays up until a reply arrives.
            OverAllMaskMgr.Instance.ShowMask(true);
            Data_C2S_TakChefGift data = message.Data as Data_C2S_TakChefGift;
            
            TakeChefGiftMessage sendMsg = new TakeChefGiftMessage();
            TakeChefGiftRequest request = new TakeChefGiftRequest();
            request.giftId = data.giftId;
            request.chefLv = data.chefLv;
            sendMsg.request = request;

            NetworkManager.GameChannelCall(sendMsg, ( packet) =>
            {
                var msg = packet as TakeChefGiftMessage;
                if (msg.response.errorCode != ErrorCode.ERROR_OK)
                {
                    // On failure, the gift ID comes from the captured request data rather than the
                    // response, and the chef level is left at 0.
                    Data_S2C_TakChefGift returnData = new Data_S2C_TakChefGift(data.giftId, msg.response.errorCode.ToString());
                    TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_TakChefGift(returnData));
                }
                else
                {
                    Data_S2C_TakChefGift returnData = new Data_S2C_TakChefGift(msg.response);
                    TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_TakChefGift(returnData));
                }
                // This runs after both branches, so the mask is cleared on success and on failure
                // alike.
                OverAllMaskMgr.Instance.ShowMask(false);
            });
        }
    }

    internal class ClientCommand_C2S_TakChefGift : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_TakChefGift data = message.Data as Data_C2S_TakChefGift;
        }
    }
}
