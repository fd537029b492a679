/*
 * Describes the C2S_TradeOrderCreate message: its ID comes from EnumMessageID, IsC2S is true and
 * IsNotify is false. The constructor hands the optional Data_C2S_TradeOrderCreate, null when
 * omitted, to SetData; Command_C2S_TradeOrderCreate expects message.Data to be of that type.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.TradeOrderCreate
{
    public class Message_C2S_TradeOrderCreate : MessageBase
    {
        public override int ID
        {
            get
            {
                return (int)EnumMessageID.C2S_TradeOrderCreate;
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

		public Message_C2S_TradeOrderCreate(Data_C2S_TradeOrderCreate sourceData = null)
        {
            SetData(sourceData);
        }


    }
}
