/*
 * Wraps the ad-data reply as a server-to-client message with ID S2C_UpdateAdData that is not a
 * notify. The constructor accepts any object as data.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.UpdateAdData
{
    public class Message_S2C_UpdateAdData : MessageBase
    {
        public override int ID => (int)EnumMessageID.S2C_UpdateAdData;

        public override bool IsC2S => false;

        public override bool IsNotify => false;

        public Message_S2C_UpdateAdData(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
