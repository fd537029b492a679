/*
 * Wraps the chef-gift result as a server-to-client message with the fixed ID 174 and no notify
 * flag. Any object is accepted as data, and the type is checked later by the S2C command's cast.
 */
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.TakChefGift
{
    public class Message_S2C_TakChefGift : Assets.Scripts.GameServer.Base.MessageBase
    {
        public Message_S2C_TakChefGift(object sourceData = null)
        {
            this.SetData(sourceData);
        }

        public override int ID
        {
            get { return 174; }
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
