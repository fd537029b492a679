/*
 * A singleton around the advertisement SDK that turns rewarded-ad outcomes into ET_AD_RESULT
 * events. Each event carries a DataADCallBack holding an ad label, a success flag and an error
 * message. Init starts the SDK. ShowRewardAD plays an ad unless one is already pending, which
 * mRewardADShow tracks. Every path that reports a result clears that flag so the next request can
 * go through.
 */
using RaltaVexGames.MyAdvertisement;
using UDCore.UD.Single;
using UnityEngine;
using UnityEngine.UI;
using Spine.Unity;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
namespace Assets.Scripts.UpSDK
{
    public class UPSDKManager : TSingle<UPSDKManager>
    {
        /// <summary>
        /// Holds the result last reported to actionForSdkInitFinish; false until then.
        /// </summary>
        private bool mSDKInitStatus;
        /// <summary>
        /// True from ShowRewardAD until a result is reported; while it is set, further ShowRewardAD
        /// calls do nothing.
        /// </summary>
        private bool mRewardADShow;

        public void Init()
        {
            // Only starts the SDK; mSDKInitStatus is set by actionForSdkInitFinish, not here.
            RaltaVexAdvertisementSpace.RaltaVexAdvertisementSdk.GetInstance().InitSdk();
        }
        

        /// <summary>
        /// The interstitial and banner callbacks, and most reward callbacks, only log and change no
        /// state.
        /// </summary>
        private void actionForIntsLoadFail(string placeId, string msg)
        {
            Debug.Log("===> actionForIntsLoadFail Callback at: " + placeId + ", msg: " + msg);
        }

        private void actionForIntsLoadSuccess(string placeId, string msg)
        {
            Debug.Log("===> actionForIntsLoadSuccess Callback at: " + placeId + ", msg: " + msg);
        }

        private void actionForRewardLoadFail(string placeId, string msg)
        {
            Debug.Log("===> actionForRewardLoadFail Callback at: " + placeId + ", msg: " + msg);

            // A load failure is reported as a failed result with the SDK's message, and the player
            // sees the localized "adloadfailed" roll text.
            DataADCallBack dataADCallBack = new DataADCallBack();
            // In these handlers AdLabel is the SDK's placement id, not the label passed to
            // ShowRewardAD.
            dataADCallBack.AdLabel = placeId;
            dataADCallBack.Result = false;
            dataADCallBack.ErrorMsg = msg;
            EventMgr.Instance.DispatchEvent<DataADCallBack>(new CoreEvent<DataADCallBack>(EnumEventType.ET_AD_RESULT,dataADCallBack));
            UI.UIManager.Instance.ShowRollWord(EmbedLanguageManager.Instance.GetLanguageStr("adloadfailed"),null);
            mRewardADShow = false;
        }

        private void actionForRewardLoadSuccess(string placeId, string msg)
        {
            Debug.Log("===> actionForRewardLoadSuccess Callback at: " + placeId + ", msg: " + msg);
        }

        private void actionForSdkRewardDidOpen(string placeId, string msg)
        {
            Debug.Log("===> actionForSdkRewardDidOpen Callback at: " + placeId + ", msg: " + msg);
        }

        private void actionForSdkRewardDidClick(string placeId, string msg)
        {
            Debug.Log("===> actionForSdkRewardDidClick Callback at: " + placeId + ", msg: " + msg);
        }

        private void actionForSdkRewardDidClose(string placeId, string msg)
        {
            Debug.Log("===> actionForSdkRewardDidClose Callback at: " + placeId + ", msg: " + msg);
        }

        private void actionForSdkRewardDidGiven(string placeId, string msg)
        {
            Debug.Log("===> actionForSdkRewardDidGiven Callback at: " + placeId + ", msg: " + msg);
            // A granted reward reports success with a null ErrorMsg, whereas the ShowRewardAD
            // callback uses an empty string.
            DataADCallBack dataADCallBack = new DataADCallBack();
            dataADCallBack.AdLabel = placeId;
            dataADCallBack.Result = true;
            dataADCallBack.ErrorMsg = null;
            EventMgr.Instance.DispatchEvent<DataADCallBack>(new CoreEvent<DataADCallBack>(EnumEventType.ET_AD_RESULT, dataADCallBack));
            mRewardADShow = false;
        }

        private void actionForSdkRewardDidAbandon(string placeId, string msg)
        {
            Debug.Log("===> actionForSdkRewardDidAbandon Callback at: " + placeId + ", msg: " + msg);
            // Abandoning reports failure with no message, unlike a load failure, which carries the
            // SDK's msg.
            DataADCallBack dataADCallBack = new DataADCallBack();
            dataADCallBack.AdLabel = placeId;
            dataADCallBack.Result = false;
            dataADCallBack.ErrorMsg = null;
            EventMgr.Instance.DispatchEvent<DataADCallBack>(new CoreEvent<DataADCallBack>(EnumEventType.ET_AD_RESULT, dataADCallBack));
            mRewardADShow = false;
        }

        private void actionForSdkRewardWillOpen(string placeId, string msg)
        {
            Debug.Log("===> actionForSdkRewardWillOpen Callback at: " + placeId + ", msg: " + msg);
        }

        private void actionForSdkBannerRemove(string placeId, string msg)
        {
            Debug.Log("===> actionForSdkBannerRemove Callback at: " + placeId + ", msg: " + msg);
        }

        private void actionForSdkBannerDidClick(string placeId, string msg)
        {
            Debug.Log("===> actionForSdkBannerDidClick Callback at: " + placeId + ", msg: " + msg);
        }

        private void actionForSdkBannerDidShow(string placeId, string msg)
        {
            Debug.Log("===> actionForSdkBannerDidShow Callback at: " + placeId + ", msg: " + msg);
        }

        private void actionForSdkInitFinish(bool result, string msg)
        {
            Debug.Log("===> actionForSdkInitFinish Callback r: " + result + ", msg: " + msg);
            // Records the SDK's init result.
            mSDKInitStatus = result;
        }

        private void actionForInterstitialDidShow(string placeId, string msg)
        {
            Debug.Log("===> actionForInterstitialDidShow Callback at: " + placeId + ", msg: " + msg);
        }

        private void actionForInterstitialDidClick(string placeId, string msg)
        {
            Debug.Log("===> actionForInterstitialDidClick Callback at: " + placeId + ", msg: " + msg);
        }

        private void actionForInterstitialDidClose(string placeId, string msg)
        {
            Debug.Log("===> actionForInterstitialDidClose Callback at: " + placeId + ", msg: " + msg);
        }
        
        /// <summary>
        /// adlabel is only echoed back in the result event so listeners can tell which request
        /// finished; adID is passed to the SDK to choose the ad.
        /// </summary>
        public void ShowRewardAD(string adlabel,int adID)
        {
            if (!mRewardADShow)
            {
                // The flag is set before the SDK call, so any ShowRewardAD call made before the
                // result arrives is ignored.
                mRewardADShow = true;
                RaltaVexAdvertisementSpace.RaltaVexAdvertisementSdk.GetInstance().PlayAdvertisement(adID, rewardId =>
                {
                    DataADCallBack dataADCallBack = new DataADCallBack();
                    dataADCallBack.AdLabel = adlabel;
                    // Only a reward id of -1 means failure; any other value, including 0, counts
                    // as success.
                    dataADCallBack.Result = (rewardId == -1 ? false : true);
                    dataADCallBack.ErrorMsg = "";
                    EventMgr.Instance.DispatchEvent<DataADCallBack>(new CoreEvent<DataADCallBack>(EnumEventType.ET_AD_RESULT, dataADCallBack));
                    // Clearing the flag lets the next ShowRewardAD request through.
                    mRewardADShow = false;
                });
            }
        }
    }
}
