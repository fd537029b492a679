/*
 * Result of a tool upgrade, built either from a successful KitchenToolUpgradeResponse or from an
 * error code string, and read back through read-only properties.
 */
using Assets.Scripts.GameServer.Interface;
using Proto = LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.KitchenToolUpgrade
{
    public class Data_S2C_KitchenToolUpgrade : IData
    {
        private int mToolId;
        private int mLevel;

        private bool mIsSuccess;
        private string mErrorCode = string.Empty;
        
        /// <summary>
        /// The success path copies the tool id and level and leaves ErrorCode empty.
        /// </summary>
        public Data_S2C_KitchenToolUpgrade(Proto.KitchenToolUpgradeResponse response)
        {
            mToolId = response.toolId;
            mLevel = response.level;
            mIsSuccess = true;
            mErrorCode = string.Empty;
        }

        /// <summary>
        /// Error results keep mToolId and mLevel at their default 0, so readers should check
        /// IsSuccess before using GeToolId or GetLevel.
        /// </summary>
        public Data_S2C_KitchenToolUpgrade(string error)
        {
            mIsSuccess = false;
            mErrorCode = error;
        }
        
        public int GeToolId => mToolId;
        public int GetLevel => mLevel;
        public bool IsSuccess => mIsSuccess;
        public string ErrorCode => mErrorCode;
    }
}
