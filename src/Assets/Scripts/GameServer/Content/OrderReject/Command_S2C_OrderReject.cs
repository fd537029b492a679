/*
 * Unwraps a cancel-order reply and hands its Data_S2C_OrderReject to ServerManager.DoneCallBack
 * under EnumMessageID.S2C_OrderReject.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.OrderReject
{
	/// <summary>
	/// 取消订单 服务端返回结果
	/// </summary>
	public class Command_S2C_OrderReject : CommandBase
	{
		protected override void DoExcute(IMessage message)
		{
			ServerManager.Instance.DoneCallBack(EnumMessageID.S2C_OrderReject, GetData(message));
		}

		/// <summary>
		/// 获取数据
		/// </summary>
		/// <param name="message"></param>
		/// <returns></returns>
		private Data_S2C_OrderReject GetData(IMessage message)
		{
			// A message of any other type leaves messageData null, so reading Data throws.
			var messageData = message as Message_S2C_OrderReject;
			return messageData.Data as Data_S2C_OrderReject;
		}
	}
}
