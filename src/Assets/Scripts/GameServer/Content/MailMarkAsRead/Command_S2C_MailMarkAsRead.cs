/*
 * Hands on a finished mark-as-read reply by taking its data out of Message_S2C_MailMarkAsRead and
 * passing it to ServerManager.DoneCallBack under the S2C_MailMarkAsRead ID.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.MailMarkAsRead
{
    public class Command_S2C_MailMarkAsRead : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_MailMarkAsRead, GetData(message));
        }

        private Data_S2C_MailMarkAsRead GetData(IMessage message)
        {
            // Throws if message is not a Message_S2C_MailMarkAsRead, and yields null if its Data
            // is of another type.
            return (message as Message_S2C_MailMarkAsRead).Data as Data_S2C_MailMarkAsRead;
        }
    }
}
