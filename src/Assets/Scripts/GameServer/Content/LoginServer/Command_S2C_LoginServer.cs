/*
 * Completes a server login. The payload goes to GameDataManager.LoginServer first, and only then
 * is a Message_C2S_GameInit with no payload sent. This order hands the login data over before game
 * initialisation is requested.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Content.GameInit;
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Network;

namespace Assets.Scripts.GameServer.Content.LoginServer
{
    public class Command_S2C_LoginServer : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            Data_S2C_LoginServer data = GetData(message);
            FrameWork.Managers.GameDataManager.Instance.LoginServer(data);

            Message_C2S_GameInit gameInfoMessage = new Message_C2S_GameInit();
            TSingle<ServerManager>.Instance.SendMessage(gameInfoMessage);
        }

        /// <summary>
        /// Unwraps the payload; the result is null if Data is not a Data_S2C_LoginServer.
        /// </summary>
        private Data_S2C_LoginServer GetData(IMessage message)
        {
            return (message as Message_S2C_LoginServer).Data as Data_S2C_LoginServer;
        }
    }
}
