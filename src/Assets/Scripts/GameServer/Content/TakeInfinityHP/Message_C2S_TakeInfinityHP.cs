/*
 * Wraps a Data_C2S_TakeInfinityHP as the client-to-server message with the fixed ID 179, flagged
 * as a request and not a notification. Its reply counterpart, Message_S2C_TakeInfinityHP, uses ID
 * 180.
 */
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.TakeInfinityHP
{
    public class Message_C2S_TakeInfinityHP : Assets.Scripts.GameServer.Base.MessageBase
    {
        public Message_C2S_TakeInfinityHP(Data_C2S_TakeInfinityHP sourceData = null)
        {
            this.SetData(sourceData);
        }

        public override int ID
        {
            get { return 179; }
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
