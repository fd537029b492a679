/*
 * Result of order creation: the success flag plus the trade number, the WxPayParam pay parameters
 * and the values the server echoed back.
 */
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.TradeOrderCreate
{
    public class Data_S2C_TradeOrderCreate : IData
    {
        public bool isSuccess;
        public int type;    // 交易类型
        public int saleId;  // 产品分类类型
        public int productTid;  // 产品ID
        public string tradeNo;  // 订单编号
        public float payAmount; // 订单金额
        public int channel; // 支付渠道
        public WxPayParam wxOrderInfo;  //微信订单信息
    }
}
