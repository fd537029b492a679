/*
 * Receives a Message_S2C_MailDelete and passes its Data_S2C_MailDelete to
 * ServerManager.DoneCallBack under the S2C_MailDelete ID.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.MailDelete
{
    public class Command_S2C_MailDelete : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_MailDelete,GetData(message));
        }

        /// <summary>
        /// Unwraps the payload; the result is null if Data is not a Data_S2C_MailDelete.
        /// </summary>
        private Data_S2C_MailDelete GetData(IMessage message)
        {
            return (message as Message_S2C_MailDelete).Data as Data_S2C_MailDelete;
        }
    }
}
