/*
 * Supplies device details for statistics as static properties. The device ID is cached in a static
 * field and in PlayerPrefs. On the first lookup with nothing saved, it is read from Android's
 * secure settings through JNI, so that path needs an Android player. Os is read once and kept.
 * Screen size is read live on each call, while Version, Brand and Model return empty strings.
 */
using System;
using System.Text;
using UnityEngine;

namespace Assets.Scripts.Statistics
{
	public class DeviceInfo
	{
        static string mDeviceID = string.Empty;
        static string mDeviceIDSaveKey = "deviceinfo_deviceid";
        public static string GetDeviceID
        {
            get
            {
                // The lookup order is the static field first, then PlayerPrefs, then Android.
                if (string.IsNullOrEmpty(mDeviceID))
                {
                    if (PlayerPrefs.HasKey(mDeviceIDSaveKey))
                    {
                        mDeviceID = PlayerPrefs.GetString(mDeviceIDSaveKey);
                    }
                    else
                    {
                        AndroidJavaObject setting_secure = new AndroidJavaClass("android.provider.Settings$Secure");
                        // The static ANDROID_ID field holds the settings key; its value is fetched
                        // next through Settings.Secure.getString with the activity's content
                        // resolver.
                        string android_id = setting_secure.GetStatic<string>("ANDROID_ID");
                        AndroidJavaObject currentActivity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
                        AndroidJavaObject contentResolver = currentActivity.Call<AndroidJavaObject>("getContentResolver");
                        mDeviceID = setting_secure.CallStatic<string>("getString", contentResolver, android_id);
                    }
                }

                // A non-empty ID is written back on every call, even when it came from
                // PlayerPrefs. An empty result is not saved, so the next call tries again.
                if (!string.IsNullOrEmpty(mDeviceID))
                {
                    PlayerPrefs.SetString(mDeviceIDSaveKey, mDeviceID);
                }
                return mDeviceID;
            }
        }

        static string mOs = null;
        public static string Os
        {
            get
            {
                // Both null and empty count as not cached.
                if (string.IsNullOrEmpty(mOs))
                {
                    mOs = SystemInfo.operatingSystem;
                }
                return mOs;
            }
        }

        public static int ScreenWidth
        {
            get
            {
                // Not cached, so this follows resolution and orientation changes.
                return Screen.width;
            }
        }

        public static int ScreenHeight
        {
            get
            {
                return Screen.height;
            }
        }

        public static string Version
        {
            get
            {
                return "";
            }
        }


        public static string Brand
        {
            get
            {
                return "";
            }
        }

        public static string Model
        {
            get
            {
                return "";
            }
        }
    }
}
