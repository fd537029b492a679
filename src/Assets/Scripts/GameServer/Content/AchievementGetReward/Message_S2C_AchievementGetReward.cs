/*
 * Server-to-client message carrying a reward-claim result under the S2C_AchievementGetReward ID.
 * The constructor accepts any object, but Command_S2C_AchievementGetReward reads the payload as
 * Data_S2C_AchievementGetReward.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.AchievementGetReward
{
    public class Message_S2C_AchievementGetReward : MessageBase
    {
        public override int ID { get { return (int)EnumMessageID.S2C_AchievementGetReward; } }
        public override bool IsC2S { get { return false; } }
        public override bool IsNotify { get { return false; } }

        /// <summary>
        /// 获取成就奖励
        /// </summary>
        /// <param name="sourceData"></param>
        public Message_S2C_AchievementGetReward(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
