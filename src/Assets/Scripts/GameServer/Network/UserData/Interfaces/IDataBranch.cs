using Assets.Scripts.GameServer.Content.GameInit;
using LorroVo.Network.Proto;


namespace Assets.Scripts.GameServer.Network.UserData.Interfaces
{
    /// <summary>
    /// 用户分支数据接口
    /// </summary>
    public interface IDataBranch
    {
        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="data">初始化数据</param>
        void Init(Data_S2C_GameInit data);

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="entry">更新数据</param>
        void UpdateData(LogEntry entry);

        /// <summary>
        /// 释放资源
        /// </summary>
        void Dispose();

    }
}
