/*
 * Receives the Message_S2C_SignIn built by the sign-in command, unwraps its Data_S2C_SignIn and
 * passes it to ServerManager.DoneCallBack under S2C_SignIn.
 */
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.SignIn
{
    public class Command_S2C_SignIn : Assets.Scripts.GameServer.Base.CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_SignIn, GetData(message));
        }

        private Data_S2C_SignIn GetData(IMessage message)
        {
            // If Data is not a Data_S2C_SignIn, the inner cast yields null.
            return (message as Message_S2C_SignIn).Data as Data_S2C_SignIn;
        }
    }
}
