/*
 * Client-to-server quit-level message. ID is EnumMessageID.C2S_QuitLevel cast to int, IsC2S
 * returns true and IsNotify returns false.
 */
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.QuitLevel
{
    public class Message_C2S_QuitLevel : MessageBase
    {
        public override int ID
        {
            get
            {
                return (int)MessageRegister.EnumMessageID.C2S_QuitLevel;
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
        /// The payload is typed Data_C2S_QuitLevel and passed to the base SetData. Omitting the
        /// argument passes null.
        /// </summary>
        public Message_C2S_QuitLevel(Data_C2S_QuitLevel sourceData = null)
        {
            this.SetData(sourceData);
        }
    }
}
