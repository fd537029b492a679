/*
 * Declares the UpdateMapAd payloads. The request type is empty. The reply type records either
 * success or an error string, depending on which constructor is used.
 */
using LorroVo.Network.Proto;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.UpdateMapAd
{
    public class Data_C2S_UpdateMapAd : IData
    {
    }

    public class Data_S2C_UpdateMapAd : IData
    {
        public string ErrorCode
        {
            get
            {
                return mErrorCode;
            }
        }
        string mErrorCode = string.Empty;

        public bool IsSuccess { get { return mIsSuccess; } }
        bool mIsSuccess = false;


        /// <summary>
        /// The response is accepted but not read. Success leaves ErrorCode as an empty string.
        /// </summary>
        public Data_S2C_UpdateMapAd(UpdateMapAdResponse response)
        {
            mIsSuccess = true;
            mErrorCode = string.Empty;
        }

        /// <summary>
        /// Example: passing an error code's ToString() result gives IsSuccess false and an
        /// ErrorCode equal to that text.
        /// </summary>
        public Data_S2C_UpdateMapAd(string error)
        {
            mIsSuccess = false;
            mErrorCode = error;
        }

    }
}
