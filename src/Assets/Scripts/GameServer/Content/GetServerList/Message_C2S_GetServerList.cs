/*
 * Declares the message pair for the server-list exchange. ID 6 is the client request and ID 7 is
 * the reply, and neither is a notification. Each constructor hands its optional payload to
 * SetData. The reply accepts any object, which Command_S2C_GetServerList later casts to
 * Data_S2C_GetServerList.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.GetServerList
{
    public class Message_C2S_GetServerList : MessageBase
    {
        public override int ID { get { return 6; } }
        public override bool IsC2S { get { return true; } }
        public override bool IsNotify { get { return false; } }
        public Message_C2S_GetServerList(Data_C2S_GetServerList sourceData=null)
        {
            SetData(sourceData);
        }

		
    }
    public class Message_S2C_GetServerList : MessageBase
    {
        public override int ID { get { return 7; } }
        public override bool IsC2S { get { return false; } }
        public override bool IsNotify { get { return false; } }

        public Message_S2C_GetServerList(object sourceData = null)
        {
            SetData(sourceData);
        }

    }
}
