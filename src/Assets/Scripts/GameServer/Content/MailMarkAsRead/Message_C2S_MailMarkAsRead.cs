/*
 * Client-to-server, non-notify message carrying Data_C2S_MailMarkAsRead under the
 * C2S_MailMarkAsRead ID; the constructor passes its data, null by default, to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.MailMarkAsRead
{
    public class Message_C2S_MailMarkAsRead : MessageBase
    {
        public override int ID { get { return (int)EnumMessageID.C2S_MailMarkAsRead; } }
        public override bool IsC2S { get { return true; } }
        public override bool IsNotify { get { return false; } }

        public Message_C2S_MailMarkAsRead(Data_C2S_MailMarkAsRead sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
