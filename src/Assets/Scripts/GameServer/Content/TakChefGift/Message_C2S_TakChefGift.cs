/*
 * Wraps a Data_C2S_TakChefGift as the client-to-server chef-gift message with the fixed ID 173,
 * flagged as a request and not a notification. Its reply counterpart uses ID 174.
 */
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.TakChefGift
{
    public class Message_C2S_TakChefGift : Assets.Scripts.GameServer.Base.MessageBase
    {
        public Message_C2S_TakChefGift(Data_C2S_TakChefGift sourceData = null)
        {
            this.SetData(sourceData);
        }

        public override int ID
        {
            get { return 173; }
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
