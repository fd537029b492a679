/*
 * Takes a Message_S2C_SpecialLevelUpdate, unwraps its Data_S2C_SpecialLevelUpdate and hands it to
 * ServerManager.DoneCallBack under S2C_SpecialLevelUpdate. A Data value of another type arrives
 * there as null.
 */
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.SpecialLevelUpdate
{
    public class Command_S2C_SpecialLevelUpdate : Assets.Scripts.GameServer.Base.CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_SpecialLevelUpdate, GetData(message));
        }

        private Data_S2C_SpecialLevelUpdate GetData(IMessage message)
        {
            return (message as Message_S2C_SpecialLevelUpdate).Data as Data_S2C_SpecialLevelUpdate;
        }
    }
}
