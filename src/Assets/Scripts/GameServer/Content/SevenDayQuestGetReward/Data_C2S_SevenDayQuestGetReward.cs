/*
 * Request payload for claiming a seven-day quest reward; it holds only the quest id sent to the
 * server.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.SevenDayQuestGetReward
{
    public class Data_C2S_SevenDayQuestGetReward : IData
    {
        public int SevenDayQuestId;
    }
}
