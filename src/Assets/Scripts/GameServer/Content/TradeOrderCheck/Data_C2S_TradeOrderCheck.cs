/*
 * Carries the product ID, order ID and trade number that Command_C2S_TradeOrderCheck copies into
 * its server request.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.TradeOrderCheck
{
    public class Data_C2S_TradeOrderCheck : IData
    {
        public string ProductId;
        public string OrderId;
        public string TradeNo;
    }
}
