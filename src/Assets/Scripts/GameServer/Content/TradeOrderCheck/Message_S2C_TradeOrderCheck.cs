/*
 * Describes the S2C_TradeOrderCheck reply: its ID comes from EnumMessageID, IsC2S and IsNotify are
 * both false, and the constructor passes any object to SetData. Command_C2S_TradeOrderCheck fills
 * it with a Data_S2C_TradeOrderCheck.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.TradeOrderCheck
{
    public class Message_S2C_TradeOrderCheck : MessageBase
    {
        public override int ID
        {
            get
            {
                return (int)EnumMessageID.S2C_TradeOrderCheck;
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

        public Message_S2C_TradeOrderCheck(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
