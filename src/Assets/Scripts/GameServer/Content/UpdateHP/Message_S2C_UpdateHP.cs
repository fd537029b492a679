/*
 * Wraps the HP update reply as a server-to-client message with ID S2C_UpdateHP that is not a
 * notify.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.UpdateHP
{
    public class Message_S2C_UpdateHP : MessageBase
    {
        public override int ID => (int)EnumMessageID.S2C_UpdateHP;

        public override bool IsC2S => false;

        public override bool IsNotify => false;

        public Message_S2C_UpdateHP(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
