using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.RedeemItemByResource
{
	/// <summary>
	/// 使用积分兑换物品 返回
	/// </summary>
	public class Data_S2C_RedeemItemByResource : IData
	{
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool isSuccess;
        /// <summary>
	    /// 物品id
	    /// </summary>
	    public int itemId;
		
		/// <summary>
		/// 数量
		/// </summary>
		public int count;

	}
}
