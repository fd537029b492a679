/*
 * Client-to-server init message, tagged with the C2S_GameInit ID and not a notification, that
 * passes its optional data to SetData.
 */
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.GameInit
{
    public class Message_C2S_GameInit : MessageBase
    {
        public override int ID { get { return (int)MessageRegister.EnumMessageID.C2S_GameInit; } }

        public override bool IsC2S { get { return true; } }

        public override bool IsNotify { get { return false; } }

        public Message_C2S_GameInit(Data_C2S_GameInit sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
