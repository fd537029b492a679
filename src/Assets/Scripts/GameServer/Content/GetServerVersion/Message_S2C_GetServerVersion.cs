/*
 * Declares the server-to-client version reply, message ID 18, which is not a notification. It
 * accepts any object as payload and passes it to SetData.
 */
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.GetServerVersion
{
    public class Message_S2C_GetServerVersion : MessageBase
    {
        public override int ID { get { return 18; } }
        public override bool IsC2S { get { return false; } }
        public override bool IsNotify { get { return false; } }
        public Message_S2C_GetServerVersion (object sourceData = null)
        {
            SetData(sourceData);
        }

    }
}
