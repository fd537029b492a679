/*
 * Client-to-server focus message, tagged with the C2S_GameFocus ID and not a notification, that
 * hands its optional request data to SetData.
 */
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.GameFocus
{
    public class Message_C2S_GameFocus : MessageBase
    {
        public override int ID { get { return (int)MessageRegister.EnumMessageID.C2S_GameFocus; } }

        public override bool IsC2S { get { return true; } }

        public override bool IsNotify { get { return false; } }

        public Message_C2S_GameFocus(Data_C2S_GameFocus sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
