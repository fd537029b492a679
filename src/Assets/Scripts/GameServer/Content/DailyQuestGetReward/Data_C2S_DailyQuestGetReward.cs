/*
 * Holds the quest and slot ids copied into the reward-claim protobuf request.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.DailyQuestGetReward {
    public class Data_C2S_DailyQuestGetReward:IData 
    {
        public int questId;

        public int slotId;
    }
}
