/*
 * Server-to-client replace-scene-object reply. ID is EnumMessageID.S2C_ReplaceSceneObj, both flags
 * return false, and the constructor accepts any object as its payload.
 */
using Assets.Scripts.GameServer.Base;

namespace Assets.Scripts.GameServer.Content.ReplaceSceneObj
{
	public class Message_S2C_ReplaceSceneObj : MessageBase
	{
		public override int ID
		{
			get
			{
				return (int)MessageRegister.EnumMessageID.S2C_ReplaceSceneObj;
			}
		}

		//是否为客户端发给服务器的消息
		public override bool IsC2S
		{
			get
			{
				return false;
			}
		}

		//是否为广播消息
		public override bool IsNotify
		{
			get
			{
				return false;
			}
		}

		public Message_S2C_ReplaceSceneObj(object sourceData = null)
		{
			this.SetData(sourceData);
		}
	}
}
