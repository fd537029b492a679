/*
 * Forwards a single-tool upgrade request either to a local handler or over the game channel. In
 * network mode it puts ToolId into a Proto.KitchenToolUpgradeRequest and calls the server. The
 * reply becomes a Message_S2C_KitchenToolUpgrade, carrying either the response or the error code
 * name, and is sent through ServerManager. A mask covers the round trip.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using LorroVo.Network;
using Proto = LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.KitchenToolUpgrade
{
    public class Command_C2S_KitchenToolUpgrade : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // Equivalent to IsSingleType || SimulateServer. With IsSingleType false and
            // SimulateServer false, the network branch runs; any other combination runs the local
            // ClientCommand.
            if (TSingle<ServerManager>.Instance.IsSingleType ||
                (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer)
                )
            {
                ClientCommand_C2S_KitchenToolUpgrade clientCommand = new ClientCommand_C2S_KitchenToolUpgrade();
                clientCommand.Excute(message);
            }
            else
            {
                // Raised here and lowered only at the end of the reply callback, after the result
                // message has been sent on either path.
                GameStart.OverAllMaskMgr.Instance.ShowMask(true);
                var data = message.Data as Data_C2S_KitchenToolUpgrade;
                var request = new Proto.KitchenToolUpgradeMessage();
                var info = new Proto.KitchenToolUpgradeRequest();
                info.toolId = data.ToolId;
                request.request = info;
                NetworkManager.GameChannelCall(request,
                    (extensible =>
                    {
                        Proto.KitchenToolUpgradeMessage upgradeMessage = extensible as Proto.KitchenToolUpgradeMessage;
                        // Any non-OK code is converted to its enum name and stored through the
                        // error constructor, which leaves the tool id and level at 0. Only
                        // ERROR_OK passes the full response.
                        if (upgradeMessage.response.errorCode != Proto.ErrorCode.ERROR_OK)
                        {
                            var resultData = new Data_S2C_KitchenToolUpgrade(upgradeMessage.response.errorCode.ToString());
                            TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_KitchenToolUpgrade(resultData));
                        }
                        else
                        {
                            var resultData = new Data_S2C_KitchenToolUpgrade(upgradeMessage.response);
                            TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_KitchenToolUpgrade(resultData));
                        }
                        
                        GameStart.OverAllMaskMgr.Instance.ShowMask(false);
                    })
                );
            }
        }
    }

    /// <summary>
    /// Local handler used when the local branch is taken; it receives the same message object.
    /// </summary>
    class ClientCommand_C2S_KitchenToolUpgrade : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_KitchenToolUpgrade data = message.Data as Data_C2S_KitchenToolUpgrade;
        }
    }
}
