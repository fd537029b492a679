using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.RewardOutPut
{
    /// <summary>
    /// 领奖协议
    /// </summary>
    public class Data_C2S_RewardOutPut : IData
    {
        /// <summary>
        /// 场景名
        /// </summary>
        public string sceneName;
    }

}
