/*
 * Serves a small built-in set of English and Chinese strings that can be shown before the full
 * language tables are ready, such as the update and network tips used during download. The table
 * is built lazily on first access. Lookups pick the column from LanguageManager's current
 * language, or from PackageSetting when no LanguageManager instance exists. GetLanguageStr tries
 * the built-in table first and falls back to LanguageManager only when the loaded language data is
 * present.
 */
using Assets.Scripts.GameSetting;
using System.Collections.Generic;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
namespace Assets.Scripts.FrameWork.Managers
{
    public class EmbedLanguageManager:UDCore.UD.Single.TSingle<EmbedLanguageManager>
    {
        private Dictionary<string, LanguageData> mDatas;
        private Dictionary<string, LanguageData> Datas
        {
            get
            {
                // mDatas is assigned before Init runs because Init's AddData calls read Datas
                // again; if the field were still null, each of those calls would start a new Init.
                if (mDatas == null)
                {
                    mDatas = new Dictionary<string, LanguageData>();
                    Init();
                }
                return mDatas;
            }
        }

        private void Init()
        {
            AddData("tipsbox_getserverversionfail", "Failed to get server version, please click Retry", "获取服务器版本失败，请点击重试");
            AddData("tipsbox_downloadfail", "Download disconnected, please click Retry", "下载断开，请点击重试");
            AddData("tipsbox_getverfail", "Failed to obtain server version file, please click Retry", "获取服务器版本文件失败，请点击重试");
            AddData("common_ok", "Sure", "确定");
            AddData("common_cancel", "Cancel", "取消");

            AddData("tipsbox_getdatafail", "Get Data Fail:{0}", "获取数据失败:{0}");
            AddData("tipsbox_networkerror", "Network Connection Failure","网络连接失败");
            AddData("tipsbox_diskfull", "Disk is Full","磁盘已满");
            AddData("loadingprogressview", "loading", "加载中");

            //启动界面提示时间
            AddData("embed_upgradetip", "First-time landing games require more patience and waiting", "首次登陆游戏需要更多的耐心和等待");
            AddData("unknown_error", "The network connection is not stable. Please log in again.", "网络连接不稳定，请重新登录");

            AddData("adloadfailed", "The advertisement is in preparation. Please try again later.", "广告正在准备中，请稍后重试");
            AddData("quitgameconsum", "Are you sure to quit game?", "确定退出游戏吗？");

            AddData("notification_test", "Your present life is actually the sum of all your previous choices.", "你现在的人生实际上就是你此前所有选择的总和");
            AddData("notification_order", "The guests have already visited the restaurant. Come and see what the guests want.", "店长，客人们已经光顾餐厅了，快来看看客人的要求吧~");
            AddData("notification_activetime", "Physical activity time is up! Come and get time-limited benefits.", "叮叮叮~体力活动时间到！快来领取限时福利吧~");
        }

        private void AddData(string mkey, string menglish, string mchinese)
        {
            LanguageData v = new LanguageData();
            v.Key = mkey;
            v.English = menglish;
            v.Chinese = mchinese;
            // Indexer assignment, so adding a key twice keeps the later texts.
            Datas[mkey] = v;
        }

        private string GetEmbedStr(string strkey)
        {
            // Stays null for an unknown key, which tells GetLanguageStr to try its fallback.
            string msg = null;
            if (Datas.ContainsKey(strkey))
            {
                switch (LanguageType)
                {
                    case LanguageIndex.English:
                        msg = Datas[strkey].English;
                        break;
                    case LanguageIndex.Chinese:
                        msg = Datas[strkey].Chinese;
                        break;
                    default:
                        // Any other language gives this non-empty placeholder, so GetLanguageStr
                        // returns it and does not fall back.
                        msg = "Please add code to " + LanguageType.ToString();
                        break;
                }
            }
            return msg;
        }

        /// <summary>
        /// Number of load tips; Random.Range with ints excludes the upper bound, so with 3 the keys
        /// tried are loadtip_0 to loadtip_2.
        /// </summary>
        private int mLoadTipNum = 3;
        /// <summary>
        /// 获取资源加载的提示
        /// </summary>
        /// <returns></returns>
        public string GetLoadTipStr()
        {
            int v = UnityEngine.Random.Range(0, mLoadTipNum);
            if (v >= 0)
            {
                // Looks up the built-in table only, without the fallback that GetLanguageStr has.
                return GetEmbedStr("loadtip_" + v);
            }
            return "";
        }

        /// <summary>
        /// 获得多语言的字符串
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        public string GetLanguageStr(string strKey)
        {
            string msg = GetEmbedStr(strKey);
            if (string.IsNullOrEmpty(msg))
            {
                // A non-null Class_language.Data is taken as the sign that the full language data
                // is loaded; without it, a hint text naming the key is returned.
                if (Class_language.Data != null)
                {
                    msg = LanguageManager.Instance.GetLanguageStr(strKey);
                }
                else {
                    msg = "Please set language in EmbedLanguageManager. Key = " + strKey;
                }
            }
            return msg;
        }

        LanguageIndex LanguageType
        {
            get
            {
                // Before LanguageManager has an instance, the language set in the package settings
                // is used.
                if (LanguageManager.Instance != null)
                {
                    return LanguageManager.Instance.GetLanguageType;
                }
                else {
                    return PackageSetting.language;
                }
            }
        }
    }
    /// <summary>
    /// One entry of the built-in table; Key repeats the dictionary key.
    /// </summary>
    public class LanguageData
    {
        public string Key;
        public string English;
        public string Chinese;
    }
}
