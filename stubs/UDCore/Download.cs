// Stand-in for the framework's hot-update downloader (UDCore.UD.Unity.Load.Download): reads the file
// list at its root (filelist.txt, lines path|hash|size, hash = MD5 of the file), passes it through the
// caller's filter and downloads into Application.persistentDataPath the files whose MD5 differs there.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using UDCore.UD.Unity;
using UDCore.UD.Unity.Load.WWW;
using UnityEngine;

namespace UDCore.UD.Unity.Load.Download
{
    public enum EnumDownLoadCode
    {
        InitSuccess,
        DownLoadFail,
        ServerMsgFail,
        DownLoadSuccess,
        SaveFileFail
    }

    public class DownLoadFileUnit
    {
        public string FileName;
    }

    public class VersionSourceItem
    {
        public string Path;
        public string HashValue;
        public string FileSize;
        public string SourceMsg;
    }

    public static class FileSize
    {
        public static string KBConversionMB(long size)
        {
            return (size / 1024.0).ToString("0.00", CultureInfo.InvariantCulture) + "MB";
        }
    }

    public class DownLoadPool
    {
        public const string FileListName = "filelist.txt";

        private static DownLoadPool s_Instance;

        private string mRoot;
        private Action<EnumDownLoadCode> mStatus;
        private Action<long> mProgress;
        private Action<DownLoadFileUnit> mOneFile;
        private int mConcurrency;
        private int mRetries;
        private int mTimeout;
        private Func<string, Dictionary<string, VersionSourceItem>> mFilter;
        private bool mListLoaded;
        private readonly List<VersionSourceItem> mPending = new List<VersionSourceItem>();
        private readonly Queue<VersionSourceItem> mWaiting = new Queue<VersionSourceItem>();
        private int mRunning;
        private long mDownloaded;
        private EnumDownLoadCode? mFailure;

        public static DownLoadPool Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new DownLoadPool();
                }
                return s_Instance;
            }
        }

        // The size of the files still to download, in the units of the file list.
        public long TotalDownLoadSize { get; private set; }

        public void InitDownload(string root, Action<EnumDownLoadCode> status, Action<long> progress, Action<DownLoadFileUnit> oneFile,
            int concurrency, int retries, int timeout, Func<string, Dictionary<string, VersionSourceItem>> filter)
        {
            mRoot = root;
            mStatus = status;
            mProgress = progress;
            mOneFile = oneFile;
            mConcurrency = Math.Max(1, concurrency);
            mRetries = Math.Max(0, retries);
            mTimeout = timeout;
            mFilter = filter;
            mListLoaded = false;
            mPending.Clear();
            mWaiting.Clear();
            mDownloaded = 0;
            TotalDownLoadSize = 0;
            FetchList();
        }

        // Goes on where it stopped: reads the file list if it has not been read, else downloads
        // what is left.
        public void Reconnection()
        {
            if (!mListLoaded)
            {
                FetchList();
                return;
            }
            if (mRunning > 0)
            {
                return;
            }
            mFailure = null;
            mWaiting.Clear();
            foreach (VersionSourceItem item in mPending)
            {
                mWaiting.Enqueue(item);
            }
            Next();
        }

        private Task<byte[]> Get(string url)
        {
            return Task.Run(async () =>
            {
                for (int attempt = 0; ; attempt++)
                {
                    try
                    {
                        using (CancellationTokenSource cts = new CancellationTokenSource(mTimeout > 0 ? mTimeout : Timeout.Infinite))
                        {
                            HttpResponseMessage response = await WebRequestPool.s_Http.GetAsync(url, cts.Token);
                            response.EnsureSuccessStatusCode();
                            return await response.Content.ReadAsByteArrayAsync(cts.Token);
                        }
                    }
                    catch (Exception) when (attempt < mRetries)
                    {
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }
            });
        }

        private void FetchList()
        {
            WebRequestPool pool = TSingleBehaviour<WebRequestPool>.Instance;
            Get(mRoot + FileListName).ContinueWith(task => WebRequestPool.Post(() => OnList(task.Result)));
        }

        private void OnList(byte[] list)
        {
            if (list == null)
            {
                mStatus?.Invoke(EnumDownLoadCode.ServerMsgFail);
                return;
            }
            Dictionary<string, VersionSourceItem> items = mFilter(new System.Text.UTF8Encoding(false).GetString(list));
            mPending.Clear();
            TotalDownLoadSize = 0;
            foreach (VersionSourceItem item in items.Values)
            {
                if (!string.Equals(LocalHash(item.Path), item.HashValue, StringComparison.OrdinalIgnoreCase))
                {
                    mPending.Add(item);
                    TotalDownLoadSize += Size(item);
                }
            }
            mListLoaded = true;
            mStatus?.Invoke(EnumDownLoadCode.InitSuccess);
        }

        private static long Size(VersionSourceItem item)
        {
            long size;
            return long.TryParse(item.FileSize, NumberStyles.Integer, CultureInfo.InvariantCulture, out size) ? size : 0;
        }

        private static string LocalPath(string path)
        {
            return System.IO.Path.Combine(Application.persistentDataPath, path);
        }

        private static string LocalHash(string path)
        {
            string file = LocalPath(path);
            if (!File.Exists(file))
            {
                return null;
            }
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(file))
            {
                return Convert.ToHexString(md5.ComputeHash(stream)).ToLowerInvariant();
            }
        }

        private void Next()
        {
            while (mFailure == null && mRunning < mConcurrency && mWaiting.Count > 0)
            {
                VersionSourceItem item = mWaiting.Dequeue();
                mRunning++;
                Get(mRoot + item.Path).ContinueWith(task => WebRequestPool.Post(() => OnFile(item, task.Result)));
            }
            if (mRunning > 0)
            {
                return;
            }
            if (mFailure != null)
            {
                mStatus?.Invoke(mFailure.Value);
            }
            else if (mPending.Count == 0)
            {
                mStatus?.Invoke(EnumDownLoadCode.DownLoadSuccess);
            }
        }

        private void OnFile(VersionSourceItem item, byte[] bytes)
        {
            mRunning--;
            if (bytes == null)
            {
                mFailure = mFailure ?? EnumDownLoadCode.DownLoadFail;
            }
            else
            {
                try
                {
                    string file = LocalPath(item.Path);
                    Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
                    File.WriteAllBytes(file, bytes);
                    mPending.Remove(item);
                    mDownloaded += Size(item);
                    mOneFile?.Invoke(new DownLoadFileUnit { FileName = item.Path });
                    mProgress?.Invoke(mDownloaded);
                }
                catch (IOException)
                {
                    mFailure = EnumDownLoadCode.SaveFileFail;
                }
            }
            Next();
        }
    }
}
