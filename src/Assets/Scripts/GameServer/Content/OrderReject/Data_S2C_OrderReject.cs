using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.OrderReject
{
	/// <summary>
	/// 取消订单 返回
	/// </summary>
	public class Data_S2C_OrderReject : IData
	{
		/// <summary>
		/// 是否成功
		/// </summary>
		public bool isSuccess;
		/// <summary>
		/// 商店id
		/// </summary>
		public int shopId;
		/// <summary>
		/// 订单id
		/// </summary>
		public int orderId;

	}
}
