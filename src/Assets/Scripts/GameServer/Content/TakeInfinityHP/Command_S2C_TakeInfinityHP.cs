/*
 * Takes a Message_S2C_TakeInfinityHP, unwraps its Data_S2C_TakeInfinityHP and passes it to
 * ServerManager.DoneCallBack under S2C_TakeInfinityHP. If the payload is of another type, null is
 * passed.
 */
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.TakeInfinityHP
{
    public class Command_S2C_TakeInfinityHP : Assets.Scripts.GameServer.Base.CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_TakeInfinityHP, GetData(message));
        }

        private Data_S2C_TakeInfinityHP GetData(IMessage message)
        {
            return (message as Message_S2C_TakeInfinityHP).Data as Data_S2C_TakeInfinityHP;
        }
    }
}
