/*
 * Wraps the energy-data request as a client-to-server message with ID C2S_UpdateEnergyData that is
 * not a notify. Its payload is stored through SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.UpdateEnergyData
{
    public class Message_C2S_UpdateEnergyData : MessageBase
    {
        public override int ID => (int)EnumMessageID.C2S_UpdateEnergyData;

        public override bool IsC2S => true;

        public override bool IsNotify => false;

        public Message_C2S_UpdateEnergyData(Data_C2S_UpdateEnergyData sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
