// Stand-in for the ad SDKs: the RaltaVexGames rewarded-video SDK (RaltaVexGames.MyAdvertisement), which
// initialises and answers every request "not watched" (rewardId -1) on the next engine frame, and the
// ByteDance.Union ad types that the listener interfaces in src/ByteDance name.
using System;
using System.Collections;
using UnityEngine;

namespace RaltaVexGames.MyAdvertisement
{
    // UPSDKManager reaches the SDK as RaltaVexAdvertisementSpace.RaltaVexAdvertisementSdk under
    // `using RaltaVexGames.MyAdvertisement;`.
    public static class RaltaVexAdvertisementSpace
    {
        public sealed class RaltaVexAdvertisementSdk
        {
            // The answer a request gets when no test has set one: the ad was not watched.
            public const int NotWatched = -1;

            private static RaltaVexAdvertisementSdk s_Instance;

            // Test-only: the rewardId that the next PlayAdvertisement answers instead of -1. It is
            // used once and cleared; the game itself never sets it.
            public static int? NextRewardIdForTests;

            private bool m_Initialised;
            private Runner m_Runner;

            private RaltaVexAdvertisementSdk()
            {
            }

            public static RaltaVexAdvertisementSdk GetInstance()
            {
                if (s_Instance == null)
                {
                    s_Instance = new RaltaVexAdvertisementSdk();
                }
                return s_Instance;
            }

            public void InitSdk()
            {
                m_Initialised = true;
                Debug.Log("[RaltaVexAdvertisementSdk] InitSdk: initialised (stand-in: every ad answers not watched)");
            }

            // Answers rewardId on the next engine frame: -1 (not watched), unless a test has set
            // NextRewardIdForTests.
            public void PlayAdvertisement(int adId, Action<int> rewardId)
            {
                int answer = NotWatched;
                if (NextRewardIdForTests.HasValue)
                {
                    answer = NextRewardIdForTests.Value;
                    NextRewardIdForTests = null;
                }
                Debug.Log("[RaltaVexAdvertisementSdk] PlayAdvertisement(adId=" + adId + ")" + (m_Initialised ? "" : " before InitSdk") + ": answers rewardId " + answer + " next frame");
                if (rewardId == null)
                {
                    return;
                }
                RunnerObject().StartCoroutine(Answer(rewardId, answer));
            }

            private static IEnumerator Answer(Action<int> callback, int answer)
            {
                yield return null;
                callback(answer);
            }

            // The hidden object whose coroutines deliver the answers; made again after the engine
            // has been reset (which drops it, and any answer still pending, as a new process would).
            private Runner RunnerObject()
            {
                if (m_Runner == null)
                {
                    GameObject go = new GameObject("RaltaVexAdvertisementSdk");
                    UnityEngine.Object.DontDestroyOnLoad(go);
                    m_Runner = go.AddComponent<Runner>();
                }
                return m_Runner;
            }

            private sealed class Runner : MonoBehaviour
            {
            }
        }
    }
}

namespace ByteDance.Union
{
    // The loaded ads that the src/ByteDance listener interfaces receive. No code in the game loads
    // or shows one, so they carry no members.
    public sealed class BannerAd
    {
    }

    public sealed class DrawFeedAd
    {
    }

    public sealed class ExpressAd
    {
    }

    public sealed class FeedAd
    {
    }

    public sealed class InteractionAd
    {
    }

    public sealed class NativeAd
    {
    }

    public sealed class SplashAd
    {
    }
}
