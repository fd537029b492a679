/*
 * Unwraps a redeem reply. GetData casts the message to Message_S2C_RedeemItemByResource and its
 * Data to Data_S2C_RedeemItemByResource, and DoExcute passes the result to
 * ServerManager.DoneCallBack under EnumMessageID.S2C_RedeemItemByResource.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.RedeemItemByResource
{
	/// <summary>
	/// 使用积分兑换物品  服务端返回结果
	/// </summary>
	public class Command_S2C_RedeemItemByResource : CommandBase
	{
		protected override void DoExcute(IMessage message)
		{
			ServerManager.Instance.DoneCallBack(EnumMessageID.S2C_RedeemItemByResource, GetData(message));
		}

		/// <summary>
		/// 获取数据
		/// </summary>
		/// <param name="message"></param>
		/// <returns></returns>
		private Data_S2C_RedeemItemByResource GetData(IMessage message)
		{
			// A message of another type leaves messageData null, so reading Data throws.
			var messageData = message as Message_S2C_RedeemItemByResource;
			return messageData.Data as Data_S2C_RedeemItemByResource;
		}
	}
}
