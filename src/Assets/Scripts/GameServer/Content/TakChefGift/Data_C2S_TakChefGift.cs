/*
 * Request payload naming the gift to take and the chef level it is taken at.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.TakChefGift
{
    public class Data_C2S_TakChefGift : IData
    {
        public int giftId;
        public int chefLv;
    }
}
