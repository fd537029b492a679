/*
 * Server-to-client quit-level reply. ID is EnumMessageID.S2C_QuitLevel, and both IsC2S and
 * IsNotify return false.
 */
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.QuitLevel
{
    public class Message_S2C_QuitLevel : MessageBase
    {
        public override int ID
        {
            get
            {
                return (int)MessageRegister.EnumMessageID.S2C_QuitLevel;
            }
        }

        //是否为客户端发给服务器的消息
        public override bool IsC2S
        {
            get
            {
                return false;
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
        /// Accepts any object as its payload. Command_S2C_QuitLevel reads it back with an as-cast,
        /// which yields null for anything other than Data_S2C_QuitLevel.
        /// </summary>
        public Message_S2C_QuitLevel(object sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}
