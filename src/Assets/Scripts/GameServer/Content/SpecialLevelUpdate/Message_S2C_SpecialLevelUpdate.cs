/*
 * Wraps the special-level update result as a server-to-client message with the fixed ID 154 and no
 * notify flag. Any object is accepted as data, so the type is checked only when the S2C command
 * casts it.
 */
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.SpecialLevelUpdate
{
    public class Message_S2C_SpecialLevelUpdate : Assets.Scripts.GameServer.Base.MessageBase
    {
        public Message_S2C_SpecialLevelUpdate(object sourceData = null)
        {
            this.SetData(sourceData);
        }

        public override int ID
        {
            get { return 154; }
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
