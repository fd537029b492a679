/*
 * Client-to-server mail delete message with ID C2S_MailDelete, IsC2S true and IsNotify false. The
 * constructor stores an optional Data_C2S_MailDelete.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.MailDelete
{
    public class Message_C2S_MailDelete : MessageBase
    {
        public override int ID => (int)MessageRegister.EnumMessageID.C2S_MailDelete;
        public override bool IsC2S => true;
        public override bool IsNotify => false;
        
        public Message_C2S_MailDelete(Data_C2S_MailDelete sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}
