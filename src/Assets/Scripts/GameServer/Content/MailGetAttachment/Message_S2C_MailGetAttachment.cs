/*
 * Server-to-client, non-notify reply under the S2C_MailGetAttachment ID; it takes any object as
 * data, and Command_S2C_MailGetAttachment casts it back to Data_S2C_MailGetAttachment.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.MailGetAttachment
{
    public class Message_S2C_MailGetAttachment : MessageBase
    {
        public override int ID { get { return (int)EnumMessageID.S2C_MailGetAttachment; } }
        public override bool IsC2S { get { return false; } }
        public override bool IsNotify { get { return false; } }

        public Message_S2C_MailGetAttachment(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
