/*
 * Holds the HTTP endpoint URLs for server info, version info, static pages, account operations,
 * guest login and ad exposure. Each endpoint property builds BaseURL plus a path on its first read
 * and keeps the result in a static field. BaseURL reads the GAME_BASE_URL environment variable and
 * uses a built-in default when it is unset. ftpUrl reads GAME_CDN_URL on every access and caches
 * nothing.
 */
using LitJson;
using System.Security.Cryptography;
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers
{
    public class StaticData
    {
        public static string ServerRootUrl = string.Empty;
        public static int ServerPort = 0;

        public static string ServerLocalVersion = "version_1_0";

        //公共信息
        static string mServerUrl = null;
        /// <summary>
        /// Same lazy pattern for every endpoint: paths are appended with no separator, so BaseURL
        /// must end in a slash; a base of "B/" gives "B/serverinfo".
        /// </summary>
        public static string ServerListUrl
        {
            get
            {
                // Once a value is cached it is returned for the rest of the process, so a later
                // change to GAME_BASE_URL does not reach endpoints that have already been read.
                if (string.IsNullOrEmpty(mServerUrl))
                {
                    mServerUrl = BaseURL + "serverinfo";
                }
                return mServerUrl;
            }
        }

        static string mVersionInfo = null;
        public static string VersionUrl
        {
            get
            {

                if (string.IsNullOrEmpty(mVersionInfo))
                {
                    mVersionInfo = BaseURL + "versioninfo";
                }
                return mVersionInfo;
            }
        }
        static string mStaticLauch = null;
        public static string StaticLunch   //启动页静态地址
        {
            get
            {

                if (string.IsNullOrEmpty(mStaticLauch))
                {
                    mStaticLauch = BaseURL + "statinfo/launch";
                }
                return mStaticLauch;
            }
        }
        static string mStaticLoading = null;
        public static string StaticLoading   //加载页静态地址
        {
            get
            {

                if (string.IsNullOrEmpty(mStaticLoading))
                {
                    mStaticLoading = BaseURL + "statinfo/loading";
                }
                return mStaticLoading;
            }
        }

        static string mStaticDefeat = null;
        public static string StaticDefeat   //失败页静态地址
        {
            get
            {

                if (string.IsNullOrEmpty(mStaticDefeat))
                {
                    mStaticDefeat = BaseURL + "statinfo/defeat";
                }
                return mStaticDefeat;
            }
        }
        //账号操作
        static string mStaticRegister = null;
        public static string StaticRegister   //注册
        {
            get
            {

                if (string.IsNullOrEmpty(mStaticRegister))
                {
                    mStaticRegister = BaseURL + "account/register";
                }
                return mStaticRegister;
            }
        }

        static string mStaticBind = null;
        public static string StaticBind   //绑定
        {
            get
            {

                if (string.IsNullOrEmpty(mStaticBind))
                {
                    mStaticBind = BaseURL + "account/bind";
                }
                return mStaticBind;
            }
        }
        static string mStaticLogin = null;
        /// <summary>
        /// Read by SplashLoading.IdPwLogin as the target of the username and password request.
        /// </summary>
        public static string StaticLogin   //正常登陆
        {
            get
            {
                if (string.IsNullOrEmpty(mStaticLogin))
                {
                    mStaticLogin = BaseURL + "account/login";
                }
                return mStaticLogin;
            }
        }
        static string mStaticGuestLogin = null;
        /// <summary>
        /// Read by SplashLoading.GuestLogin as the target of the device-id request.
        /// </summary>
        public static string StaticGuestLogin   //火速登陆
        {
            get
            {
                if (string.IsNullOrEmpty(mStaticGuestLogin))
                {
                    mStaticGuestLogin = BaseURL + "guest/login";
                }
                return mStaticGuestLogin;
            }
        }
        static string mStaticAdShow = null;
        public static string StaticAdShow   //广告曝光
        {
            get
            {

                if (string.IsNullOrEmpty(mStaticAdShow))
                {
                    mStaticAdShow = BaseURL + "statinfo/ad_show";
                }
                return mStaticAdShow;
            }
        }
        //URL
        static string BaseURL
        {
            get
            {
                // The ?? falls back only when the variable is unset; a variable set to an empty
                // string yields an empty base and bare relative paths.
                return System.Environment.GetEnvironmentVariable("GAME_BASE_URL") ?? "https://service.example/";
            }
        }

        public static string ftpUrl  //热更资源路径
        {
            get
            {
                // Not cached, unlike the endpoints above, so a change to GAME_CDN_URL shows on the
                // next read.
                return System.Environment.GetEnvironmentVariable("GAME_CDN_URL") ?? "https://cdn.example/client/Android/";
            }
        }
    }
}
