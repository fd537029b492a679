/*
 * Describes the S2C_TradeOrderCreate reply: it takes its ID from EnumMessageID and is flagged
 * server-to-client and non-notify. The constructor passes any object to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.TradeOrderCreate
{
	public class Message_S2C_TradeOrderCreate : MessageBase
	{
		public override int ID
		{
			get
			{
				return (int)EnumMessageID.S2C_TradeOrderCreate;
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

		public Message_S2C_TradeOrderCreate(object sourceData = null)
		{
			SetData(sourceData);
		}
	}
}
