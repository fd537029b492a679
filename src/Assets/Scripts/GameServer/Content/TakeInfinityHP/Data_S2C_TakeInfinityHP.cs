/*
 * Holds only whether taking the HP succeeded and, on failure, the error text. The constructor
 * chosen decides the outcome: passing a response means success with an empty error code, and
 * passing a string means failure with that string as ErrorCode.
 */
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.TakeInfinityHP
{
    public class Data_S2C_TakeInfinityHP : IData
    {
        #region Function
        public Data_S2C_TakeInfinityHP(TakeInfinityHPResponse response)
        {
            this.mIsSuccess = true;
            this.mErrorCode = string.Empty;
        }

        /// <summary>
        /// Failure constructor: IsSuccess is false and ErrorCode holds the given text.
        /// </summary>
        public Data_S2C_TakeInfinityHP(string error)
        {
            this.mIsSuccess = false;
            this.mErrorCode = error;
        }
        #endregion

        #region Change
        #endregion

        #region Get One Value
        public string ErrorCode { get { return this.mErrorCode; } }
        public bool IsSuccess { get { return this.mIsSuccess; } }
        #endregion

        #region Member Variable
        private string mErrorCode = string.Empty;
        private bool mIsSuccess = false;
        #endregion
    }
}
