/*
 * Wraps the TakeInfinityHP result as a server-to-client message with the fixed ID 180 and no
 * notify flag. Any object is accepted as data, and the type is checked later by the S2C command's
 * cast.
 */
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.TakeInfinityHP
{
    public class Message_S2C_TakeInfinityHP : Assets.Scripts.GameServer.Base.MessageBase
    {
        public Message_S2C_TakeInfinityHP(object sourceData = null)
        {
            this.SetData(sourceData);
        }

        public override int ID
        {
            get { return 180; }
        }

        public override bool IsC2S
        {
            get
            {
                return false;
            }
        }

        public override bool IsNotify
        {
            get
            {
                return false;
            }
        }
    }
}
