/*
 * Request payload for finishing an order; usePay is sent to the server as useDiamond.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.OrderComplete
{
    public class Data_C2S_OrderComplete : IData
    {
        public int shopId;//店铺ID
        public int orderId;//订单ID

        public bool usePay;//使用钻石
    }
}
