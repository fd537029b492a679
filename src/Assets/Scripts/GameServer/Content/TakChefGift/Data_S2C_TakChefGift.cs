/*
 * Holds the outcome of taking a chef gift. The constructor chosen sets the outcome: the response
 * constructor marks success with an empty error code, and the ID-and-error constructor marks
 * failure. Readers check IsSuccess before relying on GetChefLv.
 */
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.TakChefGift
{
    public class Data_S2C_TakChefGift : IData
    {
        #region Function
        /// <summary>
        /// Copies the gift ID and chef level from the server response and clears the error text.
        /// </summary>
        public Data_S2C_TakChefGift(TakeChefGiftReponse response)
		{
            mGiftId = response.giftId;
            mChefLv = response.chefLv;
            this.mIsSuccess = true;
            this.mErrorCode = string.Empty;
        }

        /// <summary>
        /// Used on failure. It records only the requested gift ID and the error text, so GetChefLv
        /// returns 0 for such a result.
        /// </summary>
        public Data_S2C_TakChefGift(int id, string error)
        {
            mGiftId = id;
            this.mIsSuccess = false;
            this.mErrorCode = error;
        }
        #endregion

        #region Change
        #endregion

        #region Get One Value
        public int GetGiftId
        {
            get { return mGiftId; }
        }
        public int GetChefLv
        {
            get { return mChefLv; }
        }
        public string ErrorCode { get { return this.mErrorCode; } }
        public bool IsSuccess { get { return this.mIsSuccess; } }
        #endregion

        #region Member Variable
        private string mErrorCode = string.Empty;
        private bool mIsSuccess = false;

        private int mGiftId;
        private int mChefLv;
        #endregion
    }
}
