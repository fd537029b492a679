/*
 * Client-to-server message that asks to claim an achievement reward. It reports the
 * C2S_AchievementGetReward ID, IsC2S true and IsNotify false, and wraps a
 * Data_C2S_AchievementGetReward payload, which may be null.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.AchievementGetReward
{
    public class Message_C2S_AchievementGetReward : MessageBase
    {
        public override int ID { get { return (int)EnumMessageID.C2S_AchievementGetReward; } }
        public override bool IsC2S { get { return true; } }
        public override bool IsNotify { get { return false; } }

        /// <summary>
        /// 获取成就奖励
        /// </summary>
        /// <param name="sourceData"></param>
        public Message_C2S_AchievementGetReward(Data_C2S_AchievementGetReward sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
