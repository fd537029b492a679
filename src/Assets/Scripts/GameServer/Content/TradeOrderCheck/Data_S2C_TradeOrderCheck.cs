/*
 * Result of an order check: the success flag plus the order, product and trade values echoed back
 * by the server.
 */
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.TradeOrderCheck
{
    public class Data_S2C_TradeOrderCheck : IData
    {
        public bool isSuccess;
        public string orderId;
        public string productId;
        public string tradeNo;
    }
}
