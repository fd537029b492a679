/*
 * Carries the level string and task ID of a gift claim into Command_C2S_TakeLevelGift.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.TakeLevelGift
{
    public class Data_C2S_TakeLevelGift : IData
    {
        public string levelString;
        public int taskId;
    }
}
