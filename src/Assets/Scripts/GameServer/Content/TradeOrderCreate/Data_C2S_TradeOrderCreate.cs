/*
 * Order-creation input: trade type, product ID, amount as a float and pay channel, each copied one
 * to one into TradeOrderCreateRequest.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.TradeOrderCreate
{
    public class Data_C2S_TradeOrderCreate : IData
    {
        public int type;    // 交易类型
        public int productTid;  // 产品ID
        public float payAmount; // 订单金额
        public int channel; // 支付渠道
    }
}
