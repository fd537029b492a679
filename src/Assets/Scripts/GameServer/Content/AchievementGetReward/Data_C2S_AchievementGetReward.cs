/*
 * Request payload that holds the ID of the achievement whose reward is claimed.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.AchievementGetReward
{
    public class Data_C2S_AchievementGetReward : IData
    {
        public int AchievementId;
    }
}
