/*
 * Holds the story ID and error code taken from a StoryFinishResponse. There is no success flag, so
 * callers compare the error code text to tell success from failure.
 */
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;
namespace Assets.Scripts.GameServer.Content.StoryFinish
{
    public class Data_S2C_StoryFinish : IData
    {
        #region Function
        public Data_S2C_StoryFinish(StoryFinishResponse response)
		{
            mStoryId = response.storyId;
            // The enum name is stored as text. For example, ERROR_OK becomes "ERROR_OK", so a
            // successful reply has a non-empty ErrorCode.
            mErrorCode = response.errorCode.ToString();
        }
        #endregion

        #region Change
        #endregion

        #region Get One Value
        public string ErrorCode { get { return this.mErrorCode; } }
        public int StoryId { get { return this.mStoryId; } }
        #endregion

        #region Member Variable
        private string mErrorCode = string.Empty;
        private int mStoryId = 0;
        #endregion
    }
}
