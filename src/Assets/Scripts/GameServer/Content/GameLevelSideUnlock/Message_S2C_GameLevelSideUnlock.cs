/*
 * Server-to-client side unlock message with the S2C_GameLevelSideUnlock ID; its data is any
 * object, so the receiver must cast it back.
 */
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.GameLevelSideUnlock
{
    public class Message_S2C_GameLevelSideUnlock : MessageBase
    {
        public override int ID { get { return (int)MessageRegister.EnumMessageID.S2C_GameLevelSideUnlock; } }

        public override bool IsC2S { get { return false; } }

        public override bool IsNotify { get { return false; } }

        public Message_S2C_GameLevelSideUnlock(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
