/*
 * Server-to-client, non-notify reply under the S2C_MailMarkAsRead ID; it takes any object as data,
 * and Command_S2C_MailMarkAsRead casts it back.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.MailMarkAsRead
{
    public class Message_S2C_MailMarkAsRead : MessageBase
    {
        public override int ID { get { return (int)EnumMessageID.S2C_MailMarkAsRead; } }
        public override bool IsC2S { get { return false; } }
        public override bool IsNotify { get { return false; } }

        public Message_S2C_MailMarkAsRead(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
