/*
 * Result of a chapter-unlock request. It is filled after construction by one of two Init
 * overloads, which record either success or failure.
 */
namespace Assets.Scripts.GameServer.Content.ChapterUnlock
{
    using Assets.Scripts.GameServer.Interface;
    using LorroVo.Network.Proto;

    public class Data_S2C_ChapterUnlock : IData
    {
        private int mUnlockID;
        private bool mIsSuccess;
        private string mErrorCode = string.Empty;
        

        public string ErrorCode
        {
            get { return mErrorCode; }
        }

        public bool IsSuccess
        {
            get { return mIsSuccess; }
        }

        /// <summary>
        /// Resets ErrorCode to empty, so a reused instance no longer reports an earlier error.
        /// </summary>
        public void Init(ChapterUnlockResponse data)
        {
            mUnlockID = data.chapterId;
            mIsSuccess = true;
            mErrorCode = string.Empty;
        }

        /// <summary>
        /// Only IsSuccess and ErrorCode change here, so UnlockID keeps its previous value, which is
        /// 0 on a new instance.
        /// </summary>
        public void Init(string error)
        {
            mIsSuccess = false;
            mErrorCode = error;
        }

        public int UnlockID
        {
            get { return mUnlockID; }
        }


    }
}
