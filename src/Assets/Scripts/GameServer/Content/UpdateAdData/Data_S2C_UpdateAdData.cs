/*
 * Result of an ad-data update, built by one of two constructors. The response constructor copies
 * four ad fields into a new AdData and sets IsSuccess. The string constructor records the error
 * text and leaves the ad data unset, so callers should check IsSuccess before reading GetAdData.
 */
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.UpdateAdData
{
    public class Data_S2C_UpdateAdData : IData
    {
        private AdData mAdData;
        private bool mIsSuccess = false;
        private string mErrorCode = string.Empty;

        public string ErrorCode => mErrorCode;
        public bool IsSuccess => mIsSuccess;
         
        public Data_S2C_UpdateAdData(LorroVo.Network.Proto.UpdateAdDataResponse response)
        {
            // Because a new AdData is created here, the stored object is separate from
            // response.adData.
            mAdData = new AdData();
            mAdData.levelAdWatchCount = response.adData.levelAdWatchCount;
            mAdData.mainAdWatchCount = response.adData.mainAdWatchCount;
            mAdData.nextUpdateTime = response.adData.nextUpdateTime;
            mAdData.mainAdCooldown = response.adData.mainAdCooldown;
            mIsSuccess = true;
            mErrorCode = string.Empty;
        }

        /// <summary>
        /// Used on the failure path with the error code's text; mAdData is not assigned here.
        /// </summary>
        public Data_S2C_UpdateAdData(string error)
        {
            mIsSuccess = false;
            mErrorCode = error;
        }

        public AdData GetAdData => mAdData;
    }
}
