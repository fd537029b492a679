/*
 * Server-to-client, non-notify message under EnumMessageID.S2C_GuideInfoUpdate;
 * Command_S2C_GuideInfoUpdate reads its Data as Data_S2C_GuideInfoUpdate.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.GuideInfoUpdate
{
    public class Message_S2C_GuideInfoUpdate : MessageBase
    {
        public override int ID
        {
            get { return (int)EnumMessageID.S2C_GuideInfoUpdate; }
        }

        public override bool IsC2S
        {
            get { return false; }
        }

        public override bool IsNotify
        {
            get { return false; }
        }

        /// <summary>
        /// Accepts any object, so the payload type is not checked here.
        /// </summary>
        public Message_S2C_GuideInfoUpdate(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
