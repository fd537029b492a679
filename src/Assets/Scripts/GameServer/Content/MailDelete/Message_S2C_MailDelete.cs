/*
 * Server-to-client mail delete message with ID S2C_MailDelete and IsC2S false. It takes any object
 * as payload.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.MailDelete
{
    public class Message_S2C_MailDelete : MessageBase
    {
        public override int ID => (int)MessageRegister.EnumMessageID.S2C_MailDelete;
        public override bool IsC2S => false;
        public override bool IsNotify => false;
        
        public Message_S2C_MailDelete(object sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}
