/*
 * Handles S2C_LoginSDK by sending a Message_C2S_GameInit with no payload through ServerManager,
 * which moves the login on to game initialisation.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.LoginSDK
{
    public class Command_S2C_LoginSDK : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            GetData(message);

            Message_C2S_GameInit gameInfoMessage = new Message_C2S_GameInit();
            TSingle<ServerManager>.Instance.SendMessage(gameInfoMessage);
        }

        /// <summary>
        /// Unwraps the Data_S2C_LoginSDK payload; the result is null if Data holds another type.
        /// </summary>
        private Data_S2C_LoginSDK GetData(IMessage message)
        {
            return (message as Message_S2C_LoginSDK).Data as Data_S2C_LoginSDK;
        }
    }
}
