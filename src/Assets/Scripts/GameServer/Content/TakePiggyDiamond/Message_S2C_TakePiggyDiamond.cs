/*
 * Describes the S2C_TakePiggyDiamond reply: it reports its ID from EnumMessageID and marks itself
 * as server-to-client and not a notification. Its constructor takes any object, which
 * Command_C2S_TakePiggyDiamond fills with a Data_S2C_TakePiggyDiamond, and passes it to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.TakePiggyDiamond
{
    public class Message_S2C_TakePiggyDiamond : MessageBase
    {
        public override int ID
        {
            get
            {
                return (int)EnumMessageID.S2C_TakePiggyDiamond;
            }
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

        public Message_S2C_TakePiggyDiamond(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
