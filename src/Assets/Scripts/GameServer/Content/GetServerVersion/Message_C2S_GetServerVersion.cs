/*
 * Declares the client-to-server version request, message ID 17, which is not a notification. Its
 * constructor passes the optional, null-by-default payload to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.GetServerVersion
{
    public class Message_C2S_GetServerVersion : MessageBase
    {
        public override int ID { get { return 17; } }
        public override bool IsC2S { get { return true; } }
        public override bool IsNotify { get { return false; } }
        public Message_C2S_GetServerVersion (Data_C2S_GetServerVersion sourceData=null)
        {
            SetData(sourceData);
        }

		
    }
}
