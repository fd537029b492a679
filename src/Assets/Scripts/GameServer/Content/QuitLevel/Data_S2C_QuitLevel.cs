/*
 * Holds the quit-level reply. The constructor copies the response's string levelId and integer
 * taskId into private fields.
 */
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.QuitLevel
{
    /// <summary>
    /// 退出关卡返回
    /// </summary>
    public class Data_S2C_QuitLevel : IData
    {
        private string mLevelString;
        private int mLevelId;

        public Data_S2C_QuitLevel(GameLevelQuitResponse response)
        {
            mLevelString = response.levelId;
            mLevelId = response.taskId;
        }
    }
}
