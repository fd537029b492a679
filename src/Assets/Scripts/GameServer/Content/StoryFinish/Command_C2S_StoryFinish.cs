/*
 * Reports a finished story to the game server and forwards the reply to ServerManager as a
 * Message_S2C_StoryFinish. That message carries a Data_S2C_StoryFinish built from the response. In
 * single mode, or when SimulateServer is true, ClientCommand_C2S_StoryFinish receives the message
 * and nothing is sent.
 */
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using Assets.Scripts.GameServer;
using LorroVo.Network;
using LorroVo.Network.Proto;
using Assets.Scripts.GameStart;
using ProtoBuf;

namespace Assets.Scripts.GameServer.Content.StoryFinish
{
    public class Command_C2S_StoryFinish : Assets.Scripts.GameServer.Base.CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            if(TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && this.SimulateServer))
            {
                ClientCommand_C2S_StoryFinish client = new ClientCommand_C2S_StoryFinish();
                client.Excute(message);
                return;
            }

            Data_C2S_StoryFinish data = message.Data as Data_C2S_StoryFinish;
            
            StoryFinishMessage sendMsg = new StoryFinishMessage();
            StoryFinishRequest request = new StoryFinishRequest();
            // The story ID, the skip flag and the seconds spent are copied one to one from
            // Data_C2S_StoryFinish into the request.
            request.storyId = data.storyId;
            request.skip = data.skip;
            request.staySeconds = data.staySeconds;
            sendMsg.request = request;

            NetworkManager.GameChannelCall(sendMsg, ( packet) =>
            {
                var msg = packet as StoryFinishMessage;
                // The reply is forwarded whatever its error code, so receivers must check
                // ErrorCode themselves.
                Data_S2C_StoryFinish returnData = new Data_S2C_StoryFinish(msg.response);
                TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_StoryFinish(returnData));
            });
        }
    }

    internal class ClientCommand_C2S_StoryFinish : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_StoryFinish data = message.Data as Data_C2S_StoryFinish;
        }
    }
}
