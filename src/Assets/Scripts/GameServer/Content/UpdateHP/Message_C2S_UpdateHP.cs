/*
 * Wraps the HP update request as a client-to-server message with ID C2S_UpdateHP that is not a
 * notify.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.UpdateHP
{
    public class Message_C2S_UpdateHP : MessageBase
    {
        public override int ID => (int)EnumMessageID.C2S_UpdateHP;

        public override bool IsC2S => true;

        public override bool IsNotify => false;

        public Message_C2S_UpdateHP(Data_C2S_UpdateHP sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
