/*
 * Wraps a Data_C2S_GMMessage as a client-to-server request, not a notify, identified by
 * EnumMessageID.C2S_GMMessage.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.GMMessage
{
    /// <summary>
    /// GM命令
    /// </summary>
    public class Message_C2S_GMMessage : MessageBase
    {
        public override int ID
        {
            get { return (int)EnumMessageID.C2S_GMMessage; }
        }

        public override bool IsC2S
        {
            get { return true; }
        }

        public override bool IsNotify
        {
            get { return false; }
        }

        /// <summary>
        /// The data argument is optional and is passed unchanged to SetData.
        /// </summary>
        public Message_C2S_GMMessage(Data_C2S_GMMessage sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
