/*
 * Takes a Message_S2C_TakChefGift, unwraps its Data_S2C_TakChefGift and passes it to
 * ServerManager.DoneCallBack under S2C_TakChefGift. A payload of another type becomes null.
 */
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.TakChefGift
{
    public class Command_S2C_TakChefGift : Assets.Scripts.GameServer.Base.CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_TakChefGift, GetData(message));
        }

        private Data_S2C_TakChefGift GetData(IMessage message)
        {
            return (message as Message_S2C_TakChefGift).Data as Data_S2C_TakChefGift;
        }
    }
}
