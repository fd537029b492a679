/*
 * Receives the reward-claim result message and hands its Data_S2C_DailyQuestGetReward to
 * ServerManager.DoneCallBack under the S2C_DailyQuestGetReward id.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.DailyQuestGetReward {
    public class Command_S2C_DailyQuestGetReward:CommandBase 
    {
		protected override void DoExcute(IMessage message)
		{
			TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_DailyQuestGetReward, GetData(message));
		}
        
		/// <summary>
		/// If the message is not a Message_S2C_DailyQuestGetReward, the first cast gives null and
		/// reading Data throws.
		/// </summary>
		private Data_S2C_DailyQuestGetReward GetData(IMessage message)
		{
            return (message as Message_S2C_DailyQuestGetReward).Data as Data_S2C_DailyQuestGetReward;
        } 
    }
}
