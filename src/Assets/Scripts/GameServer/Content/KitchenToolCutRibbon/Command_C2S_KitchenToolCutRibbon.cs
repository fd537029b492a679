/*
 * Forwards a KitchenToolCutRibbon request either to a local handler or over the game channel. In
 * network mode it copies the type and tool ids from Data_C2S_KitchenToolCutRibbon into a
 * Proto.KitchenToolCutRibbonRequest and makes the call. The reply is turned into a
 * Message_S2C_KitchenToolCutRibbon and handed back to ServerManager. A full-screen mask covers the
 * round trip.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Network;
using UDCore.UD.Single;
using LorroVo.Network;
using Proto = LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.KitchenToolCutRibbon
{
    public class Command_C2S_KitchenToolCutRibbon : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // The test reduces to IsSingleType || SimulateServer. For example, with IsSingleType
            // false and SimulateServer true, the local ClientCommand runs and nothing goes over
            // the network. The server is called only when both are false.
            if (TSingle<ServerManager>.Instance.IsSingleType ||
                (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer)
                )
            {
                ClientCommand_C2S_KitchenToolCutRibbon clientCommand = new ClientCommand_C2S_KitchenToolCutRibbon();
                clientCommand.Excute(message);
            }
            else
            {
                // The mask goes up before the call and comes down at the end of the reply
                // callback, on both the error and the success path, so the screen stays blocked
                // until a reply arrives.
                GameStart.OverAllMaskMgr.Instance.ShowMask(true);
                var data = message.Data as Data_C2S_KitchenToolCutRibbon;
                var request = new Proto.KitchenToolCutRibbonMessage();
                var info = new Proto.KitchenToolCutRibbonRequest();
                // Ids are appended in list order. With ToolIds [3, 7] the request carries 3 then
                // 7, and an empty ToolIds adds no ids.
                foreach (var id in data.ToolIds)
                {
                    info.toolList.Add(id);
                }

                info.type = data.type;
                request.request = info;
                NetworkManager.GameChannelCall(request,(extensible =>
                {
                    Proto.KitchenToolCutRibbonMessage ribbonMessage = extensible as Proto.KitchenToolCutRibbonMessage;
                    // A code other than ERROR_OK is passed on as its enum name string. Only
                    // ERROR_OK hands the whole response to Data_S2C_KitchenToolCutRibbon.
                    if (ribbonMessage.response.errorCode != Proto.ErrorCode.ERROR_OK)
                    {
                        var resultData = new Data_S2C_KitchenToolCutRibbon(ribbonMessage.response.errorCode.ToString());
                        TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_KitchenToolCutRibbon(resultData));
                    }
                    else
                    {
                        var resultData = new Data_S2C_KitchenToolCutRibbon(ribbonMessage.response);
                        TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_KitchenToolCutRibbon(resultData));
                    }
                    GameStart.OverAllMaskMgr.Instance.ShowMask(false);
                }));
                
            }
        }
    }

    /// <summary>
    /// Runs in place of the network call when the local branch is taken, and receives the same
    /// message object.
    /// </summary>
    class ClientCommand_C2S_KitchenToolCutRibbon : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_KitchenToolCutRibbon data = message.Data as Data_C2S_KitchenToolCutRibbon;
        }
    }
}
