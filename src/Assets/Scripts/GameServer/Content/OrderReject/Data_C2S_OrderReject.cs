using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.OrderReject
{
	/// <summary>
	/// 取消订单协议
	/// </summary>
	public class Data_C2S_OrderReject : IData
	{
		/// <summary>
		/// 店铺ID（1开始）
		/// </summary>
		public int shopId;
		/// <summary>
		/// 订单ID（country表里的“配方ID”列，即recipe表的ID)
		/// </summary>
		public int orderId;

	}

}
