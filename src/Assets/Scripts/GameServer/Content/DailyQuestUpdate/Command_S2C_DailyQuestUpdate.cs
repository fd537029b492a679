/*
 * Receives the quest-update result message and hands its Data_S2C_DailyQuestUpdate to
 * ServerManager.DoneCallBack under the S2C_DailyQuestUpdate id.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.DailyQuestUpdate {
    public class Command_S2C_DailyQuestUpdate:CommandBase 
    {
		protected override void DoExcute(IMessage message)
		{
			TSingle<ServerManager>.Instance.DoneCallBack(EnumMessageID.S2C_DailyQuestUpdate, GetData(message));
		}
        
		/// <summary>
		/// A message of another type makes the first cast null, and reading Data then throws.
		/// </summary>
		private Data_S2C_DailyQuestUpdate GetData(IMessage message)
		{
            return (message as Message_S2C_DailyQuestUpdate).Data as Data_S2C_DailyQuestUpdate;
        } 
    }
}
