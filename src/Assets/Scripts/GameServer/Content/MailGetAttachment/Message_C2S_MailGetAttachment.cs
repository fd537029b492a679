/*
 * Client-to-server, non-notify message carrying Data_C2S_MailGetAttachment under the
 * C2S_MailGetAttachment ID; the constructor passes its data, null by default, to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.MailGetAttachment
{
    public class Message_C2S_MailGetAttachment : MessageBase
    {
        public override int ID { get { return (int)EnumMessageID.C2S_MailGetAttachment; } }
        public override bool IsC2S { get { return true; } }
        public override bool IsNotify { get { return false; } }

        public Message_C2S_MailGetAttachment(Data_C2S_MailGetAttachment sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
