/*
 * Passes a version reply to whatever waits on S2C_GetServerVersion. It pulls the
 * Data_S2C_GetServerVersion out of the message and hands it to ServerManager.DoneCallBack.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.GetServerVersion
{
    public class Command_S2C_GetServerVersion : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_GetServerVersion, GetData(message));
        }

        /// <summary>
        /// Expects a Message_S2C_GetServerVersion; any other message type makes msg null before
        /// Data is read.
        /// </summary>
        private Data_S2C_GetServerVersion GetData(IMessage message)
        {
            Message_S2C_GetServerVersion msg = message as Message_S2C_GetServerVersion;
            return msg.Data as Data_S2C_GetServerVersion;
        }
    }
}
