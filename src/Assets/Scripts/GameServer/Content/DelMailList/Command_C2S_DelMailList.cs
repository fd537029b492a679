/*
 * Handles a mail deletion message entirely on the local side. Because SimulateServer is overridden
 * to true, the routing condition always holds. DoExcute therefore always hands the message to the
 * local command and returns, and no network request is built.
 */
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.DelMailList {
    public class Command_C2S_DelMailList:CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                var command = new ClientCommand_C2S_DelMailList();
                command.Excute(message);

                return;
            }
        }

        protected override bool SimulateServer
        {
            get
            {
                // Returning true here is what makes every call take the local branch, even when
                // not in single mode.
                return true;
            }
        }
    }
    internal class ClientCommand_C2S_DelMailList : ICommand
    {
        public  void Excute(IMessage message)
        {
          
            var data = message.Data; 
        }
    }
}
