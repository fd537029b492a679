/*
 * Purchase reply; goodsId, count and itemInfo are filled from the response even when isSuccess is
 * false.
 */
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.MallBuyGoods
{
    public class Data_S2C_MallBuyGoods : IData
    {
        public bool isSuccess; //是否成功
        public int goodsId;//商品ID
        public int count;//数量
        public ItemInfo itemInfo;
    }
}
