/*
 * Client-to-server customer unlock message with the C2S_GameLevelCustomerUnlock ID, marked as
 * client-to-server and not a notification, wrapping optional request data.
 */
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.GameLevelCustomerUnlock
{
    public class Message_C2S_GameLevelCustomerUnlock : MessageBase
    {
        public override int ID { get { return (int)MessageRegister.EnumMessageID.C2S_GameLevelCustomerUnlock; } }

        public override bool IsC2S { get { return true; } }

        public override bool IsNotify { get { return false; } }

        public Message_C2S_GameLevelCustomerUnlock(Data_C2S_GameLevelCustomerUnlock sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
