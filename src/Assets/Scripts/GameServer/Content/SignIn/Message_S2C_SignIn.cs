/*
 * Wraps the sign-in result as a server-to-client message with the fixed ID 142 and no notify flag.
 * Its constructor accepts any object, so the payload type is checked only when Command_S2C_SignIn
 * casts it.
 */
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.SignIn
{
    public class Message_S2C_SignIn : Assets.Scripts.GameServer.Base.MessageBase
    {
        public Message_S2C_SignIn(object sourceData = null)
        {
            this.SetData(sourceData);
        }

        public override int ID
        {
            get { return 142; }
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
