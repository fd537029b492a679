/*
 * Sends the focus request either to a local handler or over the game channel. In network mode, the
 * server reply is turned into an S2C focus message and posted back through ServerManager. A global
 * mask is shown before the network call and hidden inside the reply callback. The mask therefore
 * stays up until a reply arrives, whether it reports success or an error.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameStart;
using LorroVo.Network;
using LorroVo.Network.Proto;
using ProtoBuf;
using UD = UDCore.UD;

namespace Assets.Scripts.GameServer.Content.GameFocus
{
    public class Command_C2S_GameFocus : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // The condition reduces to IsSingleType || SimulateServer; either one keeps the
            // request off the network.
            if (UD.Single.TSingle<ServerManager>.Instance.IsSingleType ||
                (!UD.Single.TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_GameFocus clientCommand = new ClientCommand_C2S_GameFocus();
                clientCommand.Excute(message);
            }
            else
            {
                OverAllMaskMgr.Instance.ShowMask(true);
                Data_C2S_GameFocus sendData = message.Data as Data_C2S_GameFocus;
                GameFocusMessage sendMsg = new GameFocusMessage();
				GameFocusRequest request = new GameFocusRequest();
				sendMsg.request = request;
                // The request is sent empty; nothing from the client data goes into it.
                NetworkManager.GameChannelCall(sendMsg, (IExtensible packet) =>
                {
                    GameFocusMessage recvMsg = packet as GameFocusMessage;

					if (recvMsg.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        // On error the S2C data carries only the error code name, so its
                        // ServerTime stays 0.
                        Data_S2C_GameFocus recv0 = new Data_S2C_GameFocus(recvMsg.response.errorCode.ToString());
                        UD.Single.TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_GameFocus(recv0));
                        //error
                    }
                    else
                    {
                        Data_S2C_GameFocus recv = new Data_S2C_GameFocus(recvMsg.response);
                        UD.Single.TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_GameFocus(recv));
                    }
                    // Runs after both branches, so the mask is hidden after failures too.
                    OverAllMaskMgr.Instance.ShowMask(false);
                });
            }
        }
    }
}
