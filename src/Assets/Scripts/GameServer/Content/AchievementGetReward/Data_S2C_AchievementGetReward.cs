/*
 * Holds the result of a reward claim. Which constructor is used decides the result: the response
 * constructor marks success with an empty error, and the ID-and-text constructor marks failure.
 */
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.AchievementGetReward
{
    public class Data_S2C_AchievementGetReward : IData
    {
        public string ErrorCode
        {
            get { return mErrorCode; }
        }

        private int mAchievementId;
        private bool mIsSuccess;
        public bool IsSuccess
        {
            get { return mIsSuccess; }
        }
        private string mErrorCode = string.Empty;

        /// <summary>
        /// The ID is taken from the server response, so on success it reflects what the server
        /// returned.
        /// </summary>
        public Data_S2C_AchievementGetReward(AchievementGetRewardResponse response)
        {
            mAchievementId = response.achievementId;
            mIsSuccess = true;
            mErrorCode = string.Empty;
        }

        /// <summary>
        /// In the failure path, id is the requested achievement ID and error is the error-code
        /// name.
        /// </summary>
        public Data_S2C_AchievementGetReward(int id, string error)
        {
            mAchievementId = id;
            mIsSuccess = false;
            mErrorCode = error;
        }

        public int GetAchievementId
        {
            get { return mAchievementId; }
        }
    }
}
