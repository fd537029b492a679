/*
 * Reply payload; shopId and orderId come from the response whether or not it succeeded.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.OrderComplete
{
    public class Data_S2C_OrderComplete : IData
    {
        public bool isSuccess;//是否成功
        public int shopId;//商店ID
        public int orderId;//订单ID
    }
}
