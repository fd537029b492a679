/*
 * Holds the result of a level-gift claim. The success constructor copies level, task and gift
 * status from the server response; the failure constructor takes level, task and an error text.
 * Read-only properties expose the stored values.
 */
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.TakeLevelGift
{
    public class Data_S2C_TakeLevelGift : IData
    {

        public Data_S2C_TakeLevelGift(TakeLevelGiftResponse response)
        {
            mLevelString = response.levelId;
            mTaskId = response.taskId;
            mGiftStatus = response.giftStatus;
            // IsSuccess is true only through this constructor, and ErrorCode is then empty.
            mIsSuccess = true;
            mErrorCode = string.Empty;
        }

        /// <summary>
        /// GiftStatus stays 0 here, since only the response constructor sets it.
        /// </summary>
        public Data_S2C_TakeLevelGift(string level, int task, string error)
        {
            mLevelString = level;
            mTaskId = task;
            mIsSuccess = false;
            mErrorCode = error;
        }

        private string mLevelString;
        private int mTaskId;
        private int mGiftStatus;
        private bool mIsSuccess = false;
        private string mErrorCode = string.Empty;

        public string ErrorCode { get { return mErrorCode; } }
        public bool IsSuccess { get { return mIsSuccess; } }
        public string GetLevelString { get { return mLevelString; } }
        public int GetTaskId { get { return mTaskId; } }
        public int GiftStatus { get { return mGiftStatus; } }
    }
}
