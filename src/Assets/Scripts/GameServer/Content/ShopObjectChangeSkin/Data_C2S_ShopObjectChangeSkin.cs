/*
 * Request payload naming the shop, the object in it, and the skin to apply.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.ShopObjectChangeSkin
{
    public class Data_C2S_ShopObjectChangeSkin : IData
    {
        public int shopId;
        public int skinId;
        public int objectId;
    }
}
