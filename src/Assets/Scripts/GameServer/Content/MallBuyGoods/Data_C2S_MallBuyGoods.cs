/*
 * Purchase request payload, copied as is into MallBuyGoodsRequest.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.MallBuyGoods
{
    public class Data_C2S_MallBuyGoods : IData
    {
        public int goodsId;//商品ID
        public int count;//数量
    }
}
