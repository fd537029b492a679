using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.RedeemItemByResource
{
    /// <summary>
    /// 使用积分兑换物品协议
    /// </summary>
    public class Data_C2S_RedeemItemByResource : IData
    {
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
