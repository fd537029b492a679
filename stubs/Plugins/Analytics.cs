// Stand-in for the analytics SDK (RangersAppLog, as Assets.Plugins.Common.RangersAppLogSDK) and for the
// Bugly crash-report SDK's BuglyCallback: analytics calls are only logged with Debug.Log.
using UnityEngine;

namespace Assets.Plugins.Common
{
    /// <summary>
    /// Each call only writes its name and arguments to the Unity console with Debug.Log. Unlike the
    /// real analytics SDK, nothing is recorded or sent anywhere.
    /// </summary>
    public static class RangersAppLogSDK
    {
        private static void Log(string call)
        {
            Debug.Log("[RangersAppLogSDK] " + call);
        }

        public static void statInitInfo(int level)
        {
            Log("statInitInfo(level=" + level + ")");
        }

        public static void statStartPlay(string levelId)
        {
            Log("statStartPlay(levelId=" + levelId + ")");
        }

        public static void statEndPlay(string levelId, bool isWin, int duration)
        {
            Log("statEndPlay(levelId=" + levelId + ", isWin=" + isWin + ", duration=" + duration + ")");
        }

        public static void statNewGuide(string guideId)
        {
            Log("statNewGuide(guideId=" + guideId + ")");
        }

        public static void statAdButtonShow(string adType, string position, string content)
        {
            Log("statAdButtonShow(" + adType + ", " + position + ", " + content + ")");
        }

        public static void statAdButtonClick(string adType, string position, string content)
        {
            Log("statAdButtonClick(" + adType + ", " + position + ", " + content + ")");
        }

        public static void statAdShow(string adType, string position, string content)
        {
            Log("statAdShow(" + adType + ", " + position + ", " + content + ")");
        }

        public static void statAdShowEnd(string adType, string position, string content, string result)
        {
            Log("statAdShowEnd(" + adType + ", " + position + ", " + content + ", result=" + result + ")");
        }

        public static void statPurchaseButtonClick(int type, string productId, float payAmount)
        {
            Log("statPurchaseButtonClick(type=" + type + ", productId=" + productId + ", payAmount=" + payAmount + ")");
        }

        public static void statPurchaseSuccess(int type, string productId, float payAmount)
        {
            Log("statPurchaseSuccess(type=" + type + ", productId=" + productId + ", payAmount=" + payAmount + ")");
        }
    }
}

// Bugly's log callback base: a subclass receives the application's log messages.
public abstract class BuglyCallback
{
    public abstract void OnApplicationLogCallbackHandler(string condition, string stackTrace, UnityEngine.LogType type);
}
