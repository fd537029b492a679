/*
 * Request payload naming the shop and the skin to unlock in it.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.ShopObjectSkinUnlock
{
    public class Data_C2S_ShopObjectSkinUnlock : IData
    {
        public int shopId;
        public int skinId;
    }
}
