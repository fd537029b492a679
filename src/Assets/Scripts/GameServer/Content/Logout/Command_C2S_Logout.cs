/*
 * Logs out. When IsSingleType or SimulateServer holds, the local client command runs. Otherwise a
 * fresh Proto.LogoutMessage, with no fields filled, goes over the game channel.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;
using LorroVo.Network;
using Proto = LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.Logout
{
    public class Command_C2S_Logout : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            if (TSingle<ServerManager>.Instance.IsSingleType ||
                (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer)
                )
            {
                ClientCommand_C2S_Logout clientCommand = new ClientCommand_C2S_Logout();
                clientCommand.Excute(message);
            }
            else
            {
                Data_C2S_Logout data = message.Data as Data_C2S_Logout;

                // No field of the payload is copied into the message.
                var msg = new Proto.LogoutMessage();
                // The reply callback has no body, and unlike the other network commands no mask is
                // raised, so the screen is not blocked while the call is in flight.
                NetworkManager.GameChannelCall(msg, extensible =>
                {
                    
                });
            }
        }
    }

    /// <summary>
    /// Local handler used when the local branch is taken.
    /// </summary>
    class ClientCommand_C2S_Logout : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_Logout data = message.Data as Data_C2S_Logout;
        }
    }
}
