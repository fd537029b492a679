/*
 * Server-to-client customer unlock message with the S2C_GameLevelCustomerUnlock ID; its data is
 * any object, which the S2C command casts back.
 */
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.GameLevelCustomerUnlock
{
    public class Message_S2C_GameLevelCustomerUnlock : MessageBase
    {
        public override int ID { get { return (int)MessageRegister.EnumMessageID.S2C_GameLevelCustomerUnlock; } }

        public override bool IsC2S { get { return false; } }

        public override bool IsNotify { get { return false; } }

        public Message_S2C_GameLevelCustomerUnlock(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
