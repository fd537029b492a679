/*
 * Unwraps a reward reply and passes its Data_S2C_RewardOutPut (isSuccess, sceneName, golds) to
 * ServerManager.DoneCallBack under EnumMessageID.S2C_RewardOutPut. A message of another type makes
 * the Data read throw.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;

namespace Assets.Scripts.GameServer.Content.RewardOutPut
{
	/// <summary>
	/// 奖励服务端返回结果
	/// </summary>
	public class Command_S2C_RewardOutPut : CommandBase
	{
		protected override void DoExcute(IMessage message)
		{
			ServerManager.Instance.DoneCallBack(EnumMessageID.S2C_RewardOutPut, GetData(message));
		}

		/// <summary>
		/// 获取数据
		/// </summary>
		/// <param name="message"></param>
		/// <returns></returns>
		private Data_S2C_RewardOutPut GetData(IMessage message)
		{
			var messageData = message as Message_S2C_RewardOutPut;
			return messageData.Data as Data_S2C_RewardOutPut;
		}
	}
}
