/*
 * Wraps Data_C2S_GuideInfoUpdate as a client-to-server request, not a notify, identified by
 * EnumMessageID.C2S_GuideInfoUpdate.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.GuideInfoUpdate
{
    public class Message_C2S_GuideInfoUpdate : MessageBase
    {
        public override int ID
        {
            get { return (int)EnumMessageID.C2S_GuideInfoUpdate; }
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
        public Message_C2S_GuideInfoUpdate(Data_C2S_GuideInfoUpdate sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
