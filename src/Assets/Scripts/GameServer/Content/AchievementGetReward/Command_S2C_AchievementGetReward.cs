/*
 * Takes a reward-claim result message, unwraps its Data_S2C_AchievementGetReward payload, and
 * passes it to ServerManager.DoneCallBack under the S2C_AchievementGetReward ID.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.AchievementGetReward
{
    public class Command_S2C_AchievementGetReward : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_AchievementGetReward, GetData(message));
        }

        private Data_S2C_AchievementGetReward GetData(IMessage message)
        {
            // The message must be a Message_S2C_AchievementGetReward, because any other type makes
            // the 'as' cast return null and reading Data then throws.
            return (message as Message_S2C_AchievementGetReward).Data as Data_S2C_AchievementGetReward;
        }
    }
}
