using System.Collections.Generic;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Network.UserData
{
    /// <summary>
    /// Kitchen tool levels keyed by tool tid, as the server sends them. The UI reads tools through
    /// ExUserData.tools and getToolsData, not through this branch.
    /// </summary>
    public class DataKitchenToolInfo : IDataBranch
    {
        private Dictionary<int, int> mToolLevels = new Dictionary<int, int>();

        public void Init(Data_S2C_GameInit data)
        {
            mToolLevels.Clear();
            foreach (KitchenToolInfo info in data.ResponseData.toolData)
            {
                mToolLevels[info.tid] = info.level;
            }
        }

        public void UpdateData(LogEntry entry)
        {
            if (entry.Type == LogType.LT_ToolChanged && entry.ToolChanged != null)
            {
                KitchenToolInfo info = entry.ToolChanged.toolInfo;
                if (info != null)
                {
                    mToolLevels[info.tid] = info.level;
                }
            }
        }

        public void Dispose()
        {
            mToolLevels.Clear();
        }
    }
}
