/*
 * Describes the C2S_TakeLevelGift message: it reports its ID from EnumMessageID, marks itself as
 * client-to-server and not a notification, and passes the optional request data to SetData.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.TakeLevelGift
{
    public class Message_C2S_TakeLevelGift : MessageBase
    {
		public override int ID
		{
			get
			{
				return (int)EnumMessageID.C2S_TakeLevelGift;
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

		public Message_C2S_TakeLevelGift(Data_C2S_TakeLevelGift sourceData=null)
		{
			SetData(sourceData);
		}
	}
}
