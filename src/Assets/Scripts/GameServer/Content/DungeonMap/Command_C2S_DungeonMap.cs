/*
 * Routes a dungeon map message to a local command when ServerManager is in single mode or
 * SimulateServer is true. SimulateServer comes from CommandBase. Neither path shown sends a
 * network request or an S2C message.
 */
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.DungeonMap {
    public class Command_C2S_DungeonMap:CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                var command = new ClientCommand_C2S_DungeonMap();
                command.Excute(message);

                return;
            }

            var data = message.Data;


        }
    }

    internal class ClientCommand_C2S_DungeonMap : ICommand
    {
        public  void Excute(IMessage message)
        {
          
            var data = message.Data; 



        }
    }
}
