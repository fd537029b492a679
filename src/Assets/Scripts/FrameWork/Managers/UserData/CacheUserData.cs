/*
 * Keeps per-device login and progress state in Unity PlayerPrefs behind static properties. Most
 * properties cache their value in a static field on first read and write it back through an Update
 * method. The bind-type list is stored as a comma-joined string and parsed back into a
 * de-duplicated list, and IsGuest and FirstShowLogin are derived from that list and from the last
 * account type. Guest ID, password, token, account and EffectData have no cache and are read
 * straight from PlayerPrefs on every access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Assets.Scripts.Utils;
using UnityEngine;
using Assets.Scripts.LoadPage;
using Assets.Scripts.Event;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    public class CacheUserData
    {
        private static string mSaveChapterNum = "maxsavechapternum";
        private static int mMaxChapterNum = -1;
        public static int MaxChapterNum
        {
            get
            {
                // A stored 0 is cached, so later reads skip PlayerPrefs; only a negative cache
                // value triggers the load.
                if (mMaxChapterNum < 0)
                {
                    mMaxChapterNum = PlayerPrefs.GetInt(mSaveChapterNum, 0);
                }
                return mMaxChapterNum;
            }
        }

        /// <summary>
        /// Sets the cache, pushes the chapter to LoadPageManager, then persists it. The value is
        /// not compared with the current maximum, so a lower value overwrites a higher one.
        /// </summary>
        public static void UpdateMaxChapterNum(int value)
        {
            mMaxChapterNum = value;
            UDCore.UD.Single.TSingle<LoadPageManager>.Instance.SetCurChapter(mMaxChapterNum);
            PlayerPrefs.SetInt(mSaveChapterNum, mMaxChapterNum);
        }

        private static string mSaveLastLoginUID = "lastloginuid";
        /// <summary>
        /// 客户端缓存数据使用的用户ID,用于切换账号使用
        /// 每次重启后获取之前保存的ID
        /// </summary>
        private static string mLastLoginUID = string.Empty;
        public static string LastLoginUID
        {
            get
            {
                // An empty cache also stands for "nothing stored", so when no UID has been saved,
                // PlayerPrefs is queried again on every read.
                if (string.IsNullOrEmpty(mLastLoginUID))
                {
                    mLastLoginUID = PlayerPrefs.GetString(mSaveLastLoginUID, string.Empty);
                }
                return mLastLoginUID;
            }
        }

        /// <summary>
        /// Null or empty input is saved as an empty string, which clears the remembered UID instead
        /// of keeping the old one.
        /// </summary>
        public static void UpdateLoginUID(string values)
        {
            mLastLoginUID = string.Empty;
            if (!string.IsNullOrEmpty(values))
            {
                mLastLoginUID = values;
            }
            PlayerPrefs.SetString(mSaveLastLoginUID, mLastLoginUID);
        }

        /// <summary>
        /// 上一次登陆的账号类型
        /// </summary>
        private static int mLastAccountType = -1;
        private static string mSaveAccountTypeKey = "lastaccounttype";
        public static int LastAccountType
        {
            get
            {
                // The default of -1 keeps the cache negative when no type was ever saved.
                // FirstShowLogin then sees no previous login, and this read repeats on each
                // access.
                if (mLastAccountType < 0)
                {
                    mLastAccountType = PlayerPrefs.GetInt(mSaveAccountTypeKey, -1);
                }
                return mLastAccountType;
            }
        }

        public static void UpdateLasetAccountType(int type)
        {
            mLastAccountType = type;
            PlayerPrefs.SetInt(mSaveAccountTypeKey, mLastAccountType);
        }

        private static string mGuestID = "guestid";
        private static string mGuestPW = "guestpw";

        private static string mGuestEffectData = "guesteffectdata";

        private static string mGuestToken = "guesttoken";

        private static string mGuestAccount = "guestaccount";

        public static string Account
        {
            get { return PlayerPrefs.GetString(mGuestAccount, ""); }
            set { PlayerPrefs.SetString(mGuestAccount, value); }
        }

        public static string Token
        {
            get { return PlayerPrefs.GetString(mGuestToken, ""); }
            set { PlayerPrefs.SetString(mGuestToken, value); }
        }

        public static int EffectData
        {
            get { return PlayerPrefs.GetInt(mGuestEffectData, 0); }
            set { PlayerPrefs.SetInt(mGuestEffectData, value); }
        }

        /// <summary>
        /// True only when a token and an account are stored and EffectData is a nonzero value still
        /// ahead of the current server time. For example, EffectData 1000 with server time 999
        /// passes, while server time 1000 fails.
        /// </summary>
        public static bool IsReadAccount()
        {
            if (!string.IsNullOrEmpty(Token) && !string.IsNullOrEmpty(Account) && EffectData != 0 && Assets.Scripts.Utils.Util.GetCurServerTime < EffectData)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Overwrites both guest keys together; GetGuestID and GetGuestPW return "" when nothing
        /// was saved.
        /// </summary>
        public static void UpdateGuestInfo(string id, string pw)
        {
            PlayerPrefs.SetString(mGuestID, id);
            PlayerPrefs.SetString(mGuestPW, pw);
        }

        public static string GetGuestID()
        {
            return PlayerPrefs.GetString(mGuestID, "");
        }

        public static string GetGuestPW()
        {
            return PlayerPrefs.GetString(mGuestPW, "");
        }

        public static void CallSDKLogin()
        {
        }

        /// <summary>
        /// 保存玩家账号绑定类型信息
        /// </summary>
        private static string mSaveBindLinkTypesKey = "bindlinktypeskey";
        /// <summary>
        /// Clears the cached list (loading it first if needed), replaces it with a list built from
        /// the array, then saves it as a comma-joined string. For example, {4,3} is stored as
        /// "4,3". A null array leaves the list empty and stores "".
        /// </summary>
        [IFix.Core.IDTag(0)]
        private static void UpdateBindLinkTypes(int[] values)
        {
            BindLinkTypes.Clear();
            if (values != null)
            {
                mBindLinkTypes = values.ToList();
            }
            StringBuilder builder = new StringBuilder();
            for (int i = 0, count = mBindLinkTypes.Count; i < count; ++i)
            {
                if (i > 0)
                {
                    builder.Append(",");
                }
                builder.Append(mBindLinkTypes[i].ToString());
            }
            PlayerPrefs.SetString(mSaveBindLinkTypesKey, builder.ToString());
        }

        /// <summary>
        /// Null is passed on as an empty array, so the stored string becomes "" and IsGuest turns
        /// true.
        /// </summary>
        [IFix.Core.IDTag(1)]
        public static void UpdateBindLinkTypes(List<int> values)
        {
            if (values != null)
            {
                UpdateBindLinkTypes(values.ToArray());
            }
            else
            {
                UpdateBindLinkTypes(new int[0]);
            }
        }
        private static List<int> mBindLinkTypes;
        /// <summary>
        /// 游客账号
        /// </summary>
        public static bool IsGuest
        {
            get
            {
                // True when nothing is bound, or when type 1 is the only bound type; a list such
                // as {1,4} does not count as guest.
                return (BindLinkTypes.Contains(1) && BindLinkTypes.Count == 1) || BindLinkTypes.Count == 0;
            }
        }
        /// <summary>
        /// 谷歌登陆
        /// </summary>
        public static bool HaveBindGoogle
        {
            get
            {
                return BindLinkTypes.Contains(4);
            }
        }
        /// <summary>
        /// facebook登陆
        /// </summary>
        public static bool HaveBindFB
        {
            get
            {
                return BindLinkTypes.Contains(3);
            }
        }

        /// <summary>
        /// 只要绑定了相关信息就会返回true
        /// </summary>
        public static bool HaveBindType(int type)
        {
            // Same containment check that HaveBindGoogle (4) and HaveBindFB (3) make, for any type
            // value.
            return BindLinkTypes.Contains(type);
        }

        public static List<int> BindLinkTypes
        {
            get
            {
                if (mBindLinkTypes == null)
                {
                    // Parsed once, on first access; after that, UpdateBindLinkTypes replaces this
                    // field and writes PlayerPrefs itself.
                    mBindLinkTypes = GetTypes(PlayerPrefs.GetString(mSaveBindLinkTypesKey, ""));
                }
                return mBindLinkTypes;
            }
        }

        /// <summary>
        /// "4,3,1"
        /// </summary>
        private static List<int> GetTypes(string valus)
        {
            // Splits on commas and keeps each positive integer once, in first-seen order. Tokens
            // that fail to parse, or that are zero or negative, are dropped, so "4,x,4,0,3" gives
            // {4,3}.
            if (string.IsNullOrEmpty(valus))
            {
                return new List<int>();
            }
            List<int> newtypes = new List<int>();
            string[] datastrings = valus.Split(',');
            for (int i = 0, count = datastrings.Length; i < count; ++i)
            {
                int type = 0;
                int.TryParse(datastrings[i], out type);
                if (type > 0 && !newtypes.Contains(type))
                {
                    newtypes.Add(type);
                }
            }
            return newtypes;
        }
        /// <summary>
        /// 避免掉线重连的时候进入大厅
        /// </summary>
        public static bool ReLoginFlag {
            get
            {
                return mReLoginFlag;
            }
            set
            {
                mReLoginFlag = value;
            }
        }

        /// <summary>
        /// Held only in memory, so it starts as false on each app start.
        /// </summary>
        private static bool mReLoginFlag;

        /// <summary>
        /// 生成一个android唯一ID
        /// </summary>
        private static string AndroidIDKey = "DeviceCache_AndriondID";
        private static string mAndroidID = null;
        public static string AndriondID
        {
            get
            {
                if (string.IsNullOrEmpty(mAndroidID))
                {
                    // The first time, a new ID is generated and saved under this key, so it stays
                    // the same across restarts until PlayerPrefs is cleared.
                    mAndroidID = PlayerPrefs.GetString(AndroidIDKey);
                    if (string.IsNullOrEmpty(mAndroidID))
                    {
                        mAndroidID = GetAndroidID();
                        PlayerPrefs.SetString(AndroidIDKey, mAndroidID);
                    }
                }
                return mAndroidID;
            }
        }


        /// <summary>
        /// Returns a random GUID string in the default hyphenated 36-character form; nothing is
        /// read from the device.
        /// </summary>
        private static string GetAndroidID()
        {
            return System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 是否需要优先显示大厅登陆会话框(如果玩家没有登陆过，或者是游客账号时必须显示会话)
        /// </summary>
        public static bool FirstShowLogin
        {
            get
            {
                bool result = false;
                // LastAccountType stays negative until UpdateLasetAccountType is called, so both a
                // fresh install and a guest get the login dialog first.
                if (LastAccountType < 0 || IsGuest)
                {
                    result = true;
                }
                return result;
            }
        }

        /// <summary>
        /// 用户绑定的行信息
        /// </summary>
        public static string bindNickName;
        public static string bindIconURL;
    }
}
