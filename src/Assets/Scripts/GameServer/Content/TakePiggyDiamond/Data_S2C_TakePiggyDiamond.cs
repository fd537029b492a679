/*
 * Keeps the ItemInfo reward from a piggy diamond response and exposes it read-only. It carries no
 * success flag or error text.
 */
using LorroVo.Network.Proto;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.TakePiggyDiamond
{
    public class Data_S2C_TakePiggyDiamond : IData
    {
        public Data_S2C_TakePiggyDiamond(TakePiggyDiamondResponse response)
        {
            mRewardItemInfo = response.itemInfo;
        }

        private ItemInfo mRewardItemInfo;
        public ItemInfo RewardItemInfo { get { return mRewardItemInfo; } }
    }
}
