/*
 * Hands on a finished attachment-collect reply by taking its data out of
 * Message_S2C_MailGetAttachment and passing it to ServerManager.DoneCallBack under the
 * S2C_MailGetAttachment ID.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.MailGetAttachment
{
    public class Command_S2C_MailGetAttachment : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_MailGetAttachment, GetData(message));
        }

        private Data_S2C_MailGetAttachment GetData(IMessage message)
        {
            // Throws if message is not a Message_S2C_MailGetAttachment, and yields null if its
            // Data is of another type.
            return (message as Message_S2C_MailGetAttachment).Data as Data_S2C_MailGetAttachment;
        }
    }
}
