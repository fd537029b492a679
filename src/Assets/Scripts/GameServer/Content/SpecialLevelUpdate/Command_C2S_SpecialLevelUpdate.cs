/*
 * Sends a special-level update request with no fields to the game server. If ServerManager is in
 * single mode, or the command simulates the server, ClientCommand_C2S_SpecialLevelUpdate receives
 * the message instead. This command sends no Message_S2C_SpecialLevelUpdate, so no result from it
 * reaches DoneCallBack.
 */
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using Assets.Scripts.GameServer;
using LorroVo.Network;
using LorroVo.Network.Proto;
using Assets.Scripts.GameStart;
using ProtoBuf;

namespace Assets.Scripts.GameServer.Content.SpecialLevelUpdate
{
    public class Command_C2S_SpecialLevelUpdate : Assets.Scripts.GameServer.Base.CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // Same routing test as the other commands: it is true whenever IsSingleType or
            // SimulateServer is true.
            if(TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && this.SimulateServer))
            {
                ClientCommand_C2S_SpecialLevelUpdate client = new ClientCommand_C2S_SpecialLevelUpdate();
                client.Excute(message);
                return;
            }

            Data_C2S_SpecialLevelUpdate data = message.Data as Data_C2S_SpecialLevelUpdate;
            
            SpecialLevelUpdateMessage sendMsg = new SpecialLevelUpdateMessage();
            SpecialLevelUpdateRequest request = new SpecialLevelUpdateRequest();
            sendMsg.request = request;

            NetworkManager.GameChannelCall(sendMsg, ( packet) =>
            {
                
            });
        }
    }

    internal class ClientCommand_C2S_SpecialLevelUpdate : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_SpecialLevelUpdate data = message.Data as Data_C2S_SpecialLevelUpdate;
        }
    }
}
