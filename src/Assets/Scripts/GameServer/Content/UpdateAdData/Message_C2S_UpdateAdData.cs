/*
 * Wraps the ad-data request as a client-to-server message with ID C2S_UpdateAdData that is not a
 * notify. Its payload is stored through SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.UpdateAdData
{
    public class Message_C2S_UpdateAdData : MessageBase
    {
        public override int ID => (int)EnumMessageID.C2S_UpdateAdData;

        public override bool IsC2S => true;

        public override bool IsNotify => false;

        public Message_C2S_UpdateAdData(Data_C2S_UpdateAdData sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
