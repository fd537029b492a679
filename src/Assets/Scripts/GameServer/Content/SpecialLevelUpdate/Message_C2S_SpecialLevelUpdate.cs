/*
 * Wraps a Data_C2S_SpecialLevelUpdate as the client-to-server special-level update message with
 * the fixed ID 153, flagged as a request and not a notification. Its reply counterpart uses ID
 * 154.
 */
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.SpecialLevelUpdate
{
    public class Message_C2S_SpecialLevelUpdate : Assets.Scripts.GameServer.Base.MessageBase
    {
        public Message_C2S_SpecialLevelUpdate(Data_C2S_SpecialLevelUpdate sourceData = null)
        {
            this.SetData(sourceData);
        }

        public override int ID
        {
            get { return 153; }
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
