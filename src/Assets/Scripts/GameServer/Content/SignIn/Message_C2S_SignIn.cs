/*
 * Wraps a Data_C2S_SignIn as the client-to-server sign-in message with the fixed ID 141. It is
 * flagged as a request rather than a notification, and its reply counterpart, Message_S2C_SignIn,
 * uses ID 142.
 */
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.SignIn
{
    public class Message_C2S_SignIn : Assets.Scripts.GameServer.Base.MessageBase
    {
        public Message_C2S_SignIn(Data_C2S_SignIn sourceData = null)
        {
            this.SetData(sourceData);
        }

        public override int ID
        {
            get { return 141; }
        }

        public override bool IsC2S 
        {
            get
            {
                return true;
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
