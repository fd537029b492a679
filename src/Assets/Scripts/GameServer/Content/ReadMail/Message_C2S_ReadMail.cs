/*
 * Client-to-server read-mail message. ID is EnumMessageID.C2S_ReadMail, IsC2S returns true and
 * IsNotify returns false.
 */
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.ReadMail
{
    public class Message_C2S_ReadMail : MessageBase
    {
        public override int ID
        {
            get
            {
                return (int)MessageRegister.EnumMessageID.C2S_ReadMail;
            }
        }

        //是否为客户端发给服务器的消息
        public override bool IsC2S
        {
            get
            {
                return true;
            }
        }

        //是否为广播消息
        public override bool IsNotify
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Only a Data_C2S_ReadMail can be attached. It is passed to the base SetData, and the
        /// default argument passes null.
        /// </summary>
        public Message_C2S_ReadMail(Data_C2S_ReadMail sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}
