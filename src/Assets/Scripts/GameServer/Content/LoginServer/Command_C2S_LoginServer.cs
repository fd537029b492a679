/*
 * Logs the player in to the game server. In network mode it raises the mask, builds a
 * Proto.LoginRequest, and calls the game channel. A failed reply shows a localised tip. A
 * successful reply is wrapped in Data_S2C_LoginServer and sent on as Message_S2C_LoginServer. When
 * IsSingleType or SimulateServer holds, the local client command runs instead.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Content.LoginServer;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;
using Assets.Scripts.FrameWork.Managers;
using LorroVo.Network;
using Proto = LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.LoginServer
{
    public class Command_C2S_LoginServer : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // Equivalent to IsSingleType || SimulateServer. Only when both are false does the
            // login go over the network.
            if (TSingle<ServerManager>.Instance.IsSingleType ||
                (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer)
                )
            {
                ClientCommand_C2S_LoginServer clientCommand = new ClientCommand_C2S_LoginServer();
                clientCommand.Excute(message);
            }
            else
            {
                GameStart.OverAllMaskMgr.Instance.ShowMask(true);
                Data_C2S_LoginServer data = message.Data as Data_C2S_LoginServer;

                // Account and token come from the payload, which the SDK login command can fill.
                // The device id and channel code are read at the moment the request is built.
                var msg = new Proto.LoginMessage
                {
                    request = new Proto.LoginRequest
                    {
                        account = data.account,
                        token = data.token,
                        deviceId = Statistics.DeviceInfo.GetDeviceID,
                        channel = GameMaster.Instance.ChannelCode,
                    }
                };
                NetworkManager.GameChannelCall(msg, extensible =>
                {
                    var rpcMessage = extensible as Proto.LoginMessage;
                    if (rpcMessage.response.errorCode != Proto.ErrorCode.ERROR_OK)
                    {
                        // The error code's enum name is the key looked up in LanguageManager. The
                        // Game_LoginClickEnable event with true is dispatched only from the tip's
                        // callback. No Message_S2C_LoginServer is sent on this path.
                        TSingle<GameStart.TipManager>.Instance.Show(FrameWork.Managers.LanguageManager.Instance.GetLanguageStr(rpcMessage.response.errorCode.ToString()),
                            ()=>
                            {
                                Event.EventMgr.Instance.DispatchEvent<bool>(new Event.CoreEvent<bool>(Event.EnumEventType.Game_LoginClickEnable, true));
                            });
                    }
                    else
                    {
                        Message_S2C_LoginServer feedbackMessage = new Message_S2C_LoginServer(new Data_S2C_LoginServer(rpcMessage.response));
                        TSingle<ServerManager>.Instance.SendMessage(feedbackMessage);
                    }
                    
                    // Lowered after either branch has run.
                    GameStart.OverAllMaskMgr.Instance.ShowMask(false);
                });
            }
        }
    }

    /// <summary>
    /// Local handler used when the local branch is taken; it receives the same message object.
    /// </summary>
    class ClientCommand_C2S_LoginServer : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_LoginServer data = message.Data as Data_C2S_LoginServer;
        }
    }
}
