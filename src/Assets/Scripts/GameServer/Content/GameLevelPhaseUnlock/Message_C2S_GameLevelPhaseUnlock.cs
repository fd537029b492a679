/*
 * Client-to-server phase unlock message with the C2S_GameLevelPhaseUnlock ID, marked as
 * client-to-server and not a notification, wrapping optional request data.
 */
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.GameLevelPhaseUnlock
{
    public class Message_C2S_GameLevelPhaseUnlock : MessageBase
    {
        public override int ID { get { return (int)MessageRegister.EnumMessageID.C2S_GameLevelPhaseUnlock; } }

        public override bool IsC2S { get { return true; } }

        public override bool IsNotify { get { return false; } }

        public Message_C2S_GameLevelPhaseUnlock(Data_C2S_GameLevelPhaseUnlock sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
