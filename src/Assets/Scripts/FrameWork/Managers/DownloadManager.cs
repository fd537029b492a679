/*
 * Runs the startup resource update. Init reports zero progress and asks the server for the current
 * version. The reply sets a download root under StaticData.ftpUrl, and DownLoadPool is then
 * started with this class's status, progress and per-file callbacks. From there the status codes
 * drive the rest: starting the transfer, offering a retry, reporting a full disk, or finishing by
 * saving the chapter cache and dispatching full progress followed by the resources-ready event.
 * Progress and completion reach the UI only through EventMgr events, and lastProgress limits how
 * often progress is sent.
 */
using Assets.Scripts.Event;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.GetServerVersion;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameSetting;
using Assets.Scripts.GameStart;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UDCore.UD.Unity.Load.Download;
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers
{
    public class DownloadManager:UDCore.UD.Single.TSingle<DownloadManager>
    {
        /// <summary>
        /// 版本号
        /// </summary>
        public string versionId;

        /// <summary>
        /// Set in the version reply to StaticData.ftpUrl plus the version and a trailing slash;
        /// StartDownLoad reads it, so it must be filled first.
        /// </summary>
        private string download_root="";

        public void Init()
        {
            DispatchDownLoadProgress(0);
            GetServerVersionNew();
        }

        #region 向服务器获得版本号---新

        void GetServerVersionNew()
        {
            // The handler is registered before sending so the reply cannot arrive unheard; the
            // callback unregisters it, so each retry registers it again.
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_GetServerVersion, GetServerVersionCallBack);
            Data_C2S_GetServerVersion v = new Data_C2S_GetServerVersion();

            // The platform is always sent as "android", whatever device runs the client.
            v.Platform = "android";
            v.ClientVersion = PackageSetting.clientversion;
            ServerManager.Instance.SendMessage(new Message_C2S_GetServerVersion(v));
        }

        void GetServerVersionCallBack(IData obj)
        {
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_GetServerVersion, GetServerVersionCallBack);
            Data_S2C_GetServerVersion v = obj as Data_S2C_GetServerVersion;
            // An empty version counts as a failed request; the tip's retry action calls
            // GetServerVersionNew again, and nothing is downloaded until a version arrives.
            if (string.IsNullOrEmpty(v.Version))
            {
                TipManager.Instance.Show(EmbedLanguageManager.Instance.GetLanguageStr("tipsbox_getserverversionfail"),()=> { GetServerVersionNew(); });
                return;
            }
            versionId = v.Version;
            Debug.Log("Version = "+versionId);
            // For example, version "v2" gives the root ftpUrl + "v2/".
            download_root = StaticData.ftpUrl +versionId+"/";
            StartDownLoad();
        }
        #endregion

        /// <summary>
        /// 开始下载相关
        /// </summary>
        private void StartDownLoad()
        {
            // Hands the root and the three callbacks to DownLoadPool; the numeric arguments and
            // the server message filter are passed through unchanged, and the pool answers through
            // WebRequestStatus, first with InitSuccess.
            DownLoadPool.Instance.InitDownload(download_root, WebRequestStatus, UpdateWebRequestProgress, OneFileDownloadSuccess, 4, 3, 3000, LoadPage.LoadPageManager.Instance.FilterServerMsg);
        }

        /// <summary>
        /// 下载状态的回调Event
        /// </summary>
        /// <param name="obj"></param>
        private void WebRequestStatus(EnumDownLoadCode mCurStatus)
        {
            // InitSuccess only prepares the pool; the transfer starts with the Reconnection call
            // below, which is also what each retry tip calls after a failure.
            if (mCurStatus == EnumDownLoadCode.InitSuccess)//初始化成功后直接进行下载
            {
                // The Loading_ShowLoadWaring event carries true when the pool's total download
                // size is at least 6000, and false otherwise.
                if (DownLoadPool.Instance.TotalDownLoadSize >= 6000)
                {
                    EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Loading_ShowLoadWaring, true));
                }
                else
                {
                    EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Loading_ShowLoadWaring, false));

                }
                DownLoadPool.Instance.Reconnection();//需要进入下载
            }
            else if (mCurStatus == EnumDownLoadCode.DownLoadFail)
            {
                TipManager.Instance.Show(EmbedLanguageManager.Instance.GetLanguageStr("tipsbox_downloadfail"), () => { DownLoadPool.Instance.Reconnection(); });
            }
            else if (mCurStatus == EnumDownLoadCode.ServerMsgFail)
            {
                TipManager.Instance.Show(EmbedLanguageManager.Instance.GetLanguageStr("tipsbox_getverfail"), () => { DownLoadPool.Instance.Reconnection(); });
            }
            else if (mCurStatus == EnumDownLoadCode.DownLoadSuccess)//这里是用于下载结束后的回调
            {
                // The chapter cache is saved before full progress and the ready event go out, so
                // listeners see it already stored.
                LoadPage.LoadPageManager.Instance.SaveChapterCache();
                UpgradeEnd();
            }
            else if (mCurStatus == EnumDownLoadCode.SaveFileFail)
            {
                FModInit.TipDiskFull();
            }
        }

        /// 升级结束
        private void UpgradeEnd()
        {
            DispatchDownLoadProgress(1);
            DispatchDownLoadSuccess();
        }

        void OneFileDownloadSuccess(DownLoadFileUnit unit)
        {
            // Each finished file is passed by name to FModInit.CheckCacheUpdate as it arrives, not
            // at the end of the download.
            FModInit.CheckCacheUpdate(unit.FileName);
        }

        /// <summary>
        /// Last progress value actually dispatched; starts at 0 and only changes through the
        /// throttle below.
        /// </summary>
        private float lastProgress;
        /// <summary>
        /// 这是更新进度条
        /// </summary>
        public void UpdateWebRequestProgress(long size)
        {
            Debug.LogFormat("{0}/{1}", FileSize.KBConversionMB(size), FileSize.KBConversionMB(DownLoadPool.Instance.TotalDownLoadSize));
            // Fraction of the total, e.g. 300 of 1000 gives 0.3.
            float progress = size * 1.0f / DownLoadPool.Instance.TotalDownLoadSize;
            // A full value is always dispatched so the bar reaches the end; smaller values go out
            // only after rising at least 0.002 over the last sent one, e.g. after 0.3 a value of
            // 0.301 is held back while 0.303 is sent.
            if (progress >= 1.0f)
            {
                DispatchDownLoadProgress(progress);
            }
            else
            {
                if ((progress - lastProgress) >= 0.002f)
                {
                    lastProgress = progress;
                    DispatchDownLoadProgress(progress);
                }
            }
        }

        #region Event

        private void DispatchDownLoadSuccess()
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.DownLoadManager_ResReady, true));
        }

        private void DispatchDownLoadProgress(float progress)
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<float>(EnumEventType.DownLoadManager_Progress, progress));
        }

        #endregion
    }
}
