/*
 * Takes a Message_S2C_StoryFinish, unwraps its Data_S2C_StoryFinish and passes it to
 * ServerManager.DoneCallBack under S2C_StoryFinish. A payload of another type becomes null.
 */
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.StoryFinish
{
    public class Command_S2C_StoryFinish : Assets.Scripts.GameServer.Base.CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_StoryFinish, GetData(message));
        }

        private Data_S2C_StoryFinish GetData(IMessage message)
        {
            return (message as Message_S2C_StoryFinish).Data as Data_S2C_StoryFinish;
        }
    }
}
