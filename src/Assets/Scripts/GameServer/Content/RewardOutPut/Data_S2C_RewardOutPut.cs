using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.RewardOutPut
{
	/// <summary>
	/// 领奖 返回
	/// </summary>
	public class Data_S2C_RewardOutPut : IData
	{
		/// <summary>
		/// Callers should check this before using golds, which carries no meaning of its own on
		/// failure.
		/// </summary>
		public bool isSuccess;

		/// <summary>
		/// 场景名
		/// </summary>
		public string sceneName;

		/// <summary>
		/// Gold amount granted for sceneName.
		/// </summary>
		public int golds;
	}
}
