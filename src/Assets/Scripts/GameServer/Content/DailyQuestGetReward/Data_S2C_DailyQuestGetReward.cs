/*
 * Reward-claim result: the responded quest id and success flag.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.DailyQuestGetReward {
    public class Data_S2C_DailyQuestGetReward:IData{

        public bool isSuccess;

        public int questId;
    }
}
