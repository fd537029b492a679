/*
 * Groups the fixed payment parameters for one order, with the order-creation data in OrderInfo.
 * Being a struct, it is copied whenever it is assigned.
 */
using System.Security.Cryptography;
using Assets.Scripts.FrameWork.Managers.Pay;
using Assets.Scripts.GameServer.Content.TradeOrderCreate;

namespace Assets.Scripts.FrameWork.Managers.Pay {
    /// <summary>
    /// 支付的一些固定参数
    /// </summary>
    public struct OrderPayInfo {
        public string gameRoleId;
        public string productId;
        public string nick;
        public int areaId;
        public string extra;

        public Data_S2C_TradeOrderCreate OrderInfo;
    }
}
