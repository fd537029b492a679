/*
 * Describes the C2S_TakePiggyDiamond message: its ID comes from EnumMessageID, and it is marked
 * client-to-server and not a notification. The constructor passes the optional, field-less request
 * data to SetData, so calling it with no argument passes null.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.TakePiggyDiamond
{
    public class Message_C2S_TakePiggyDiamond : MessageBase
    {
        public override int ID
        {
            get
            {
                return (int)EnumMessageID.C2S_TakePiggyDiamond;
            }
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

		public Message_C2S_TakePiggyDiamond(Data_C2S_TakePiggyDiamond sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
