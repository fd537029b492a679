/*
 * Result of a chapter-select request; the constructor that is called decides success. The response
 * overload marks success with an empty error code. The (chapterId, error) overload marks failure
 * and keeps the error text.
 */
namespace Assets.Scripts.GameServer.Content.ChapterSelect
{
    using Assets.Scripts.GameServer.Interface;
    using LorroVo.Network.Proto;

    public class Data_S2C_ChapterSelect : IData
    {
        private int mChapterId;
        private bool mIsSuccess;
        /// <summary>
        /// Starts empty and stays empty on success, so callers test IsSuccess rather than reading
        /// ErrorCode alone.
        /// </summary>
        private string mErrorCode = string.Empty;
        

        

        public Data_S2C_ChapterSelect(ChapterSelectResponse response)
        {
            mChapterId = response.chapterId;
            mIsSuccess = true;
            mErrorCode = string.Empty;
        }

        public Data_S2C_ChapterSelect(int chapterId, string error)
        {
            mChapterId = chapterId;
            mIsSuccess = false;
            mErrorCode = error;
        }
        
        public int ChapterId
        {
           get { return mChapterId; }
        }

        public string ErrorCode
        {
            get { return mErrorCode; }
        }

        public bool IsSuccess
        {
            get { return mIsSuccess; }
        }
    }
}
