/*
 * Handles the client's mail-list request, and in this class it always runs locally. SimulateServer
 * is overridden to return true, so the routing condition holds whether or not the server manager
 * is in single mode. The local command reads the message's data and does nothing more.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.GetMailList
{
    public class Command_C2S_GetMailList : CommandBase
    {

        protected override void DoExcute(IMessage message)
        {
            // Read this as "single mode, or a networked build that simulates the server"; other
            // commands that keep the base SimulateServer can take a different branch.
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_GetMailList clientCommand = new ClientCommand_C2S_GetMailList();
                clientCommand.Excute(message);
            }
            

        }

        protected override bool SimulateServer
        {
            get { return true; }
        }



    }
    class ClientCommand_C2S_GetMailList : ICommand
    {
        public void Excute(IMessage message)
        {
            var reciveData = message.Data;
        }
    }
}
