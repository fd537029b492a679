/*
 * Tests the DOTween-driven loading bar and the ad manager's rewarded-ad answer through the events
 * they raise. The constructor begins a fresh scene and resets Time.timeScale to 1, so the seconds
 * StandInPlayer runs advance tweens at full rate.
 */
using System.IO;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UpSDK;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The plug-in stand-ins as the game's own screens and managers use them: DOTween, the ad SDK.
    public class PluginTests
    {
        public PluginTests()
        {
            StandInPlayer.BeginScene("test");
            Time.timeScale = 1f;
        }

        [Fact]
        public void TheLoadingScreenEndsWhenItsFullBarTweenCompletes()
        {
            // The loading prefab comes from an asset bundle in the output Data folder;
            // Unload(false) keeps the instance already created.
            AssetBundle bundle = AssetBundle.LoadFromFile(Path.Combine(System.AppContext.BaseDirectory, "Data", "loading.unity3d"));
            GameLoading loading = Object.Instantiate(bundle.LoadAsset<GameObject>("gameloading")).GetComponent<GameLoading>();
            bundle.Unload(false);
            loading.Init();
            bool ended = false;
            EventMgr.CoreEventDelegate<bool> onEnd = e => ended = e.Data;
            EventMgr.Instance.AddEventListener(EnumEventType.ET_LOADINGEND, onEnd);

            // A 100 percent enter event starts the bar's tween towards full.
            EventMgr.Instance.DispatchEvent(new CoreEvent<float>(EnumEventType.Load_EnterPercent, 1f));
            // Worked timing: after 0.25 s the bar is between 0.5 and 0.99 and the loading has not
            // ended; after 0.35 s it is at 1 and the end event has fired.
            StandInPlayer.RunSeconds(0.25f);
            Assert.False(ended);
            Assert.InRange(loading.progress.value, 0.5f, 0.99f);
            StandInPlayer.RunSeconds(0.1f);

            EventMgr.Instance.RemoveEventListener(EnumEventType.ET_LOADINGEND, onEnd);
            Assert.True(ended);
            Assert.Equal(1f, loading.progress.value);
            Assert.Empty(StandInPlayer.Exceptions);
        }

        [Fact]
        public void ARewardedAdRequestAnswersNoRewardOnTheNextFrame()
        {
            DataADCallBack result = null;
            EventMgr.CoreEventDelegate<DataADCallBack> onResult = e => result = e.Data;
            EventMgr.Instance.AddEventListener(EnumEventType.ET_AD_RESULT, onResult);

            // The answer is not raised during the call itself, but one frame later, and it reports
            // no reward for the "energy" label.
            UPSDKManager.Instance.ShowRewardAD("energy", 3);
            Assert.Null(result);
            StandInPlayer.RunFrames(1);

            EventMgr.Instance.RemoveEventListener(EnumEventType.ET_AD_RESULT, onResult);
            Assert.Equal("energy", result.AdLabel);
            Assert.False(result.Result);
        }
    }
}
