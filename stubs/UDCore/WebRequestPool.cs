// Stand-in for the framework's request pool (UDCore.UD.Unity.Load.WWW): HTTP POSTs of a JSON body and
// asset bundle loads, each answered on the main thread from the engine's frame loop.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using UDCore.UD.Unity;
using UnityEngine;

namespace UDCore.UD.Unity.Load.WWW
{
    public class ServerRequestData
    {
        public string Url;
        public string Body;
        public Dictionary<string, string> Headers;
        public Action<WWWResultData> CallBack;

        public ServerRequestData(string url, string body, Dictionary<string, string> headers, Action<WWWResultData> callBack)
        {
            Url = url;
            Body = body;
            Headers = headers;
            CallBack = callBack;
        }
    }

    public class WWWDownloadData
    {
        public string text;
    }

    public class WWWResultData
    {
        public bool IsSuccess;
        public string ErrorMsg;
        public WWWDownloadData DownloadData;
    }

    public class WWWRequestDataAssetBundle
    {
        public string Url;
        public Action<WWWResultDataAssetBundle> CallBack;
        public object[] OtherDatas;

        public WWWRequestDataAssetBundle()
        {
        }

        public WWWRequestDataAssetBundle(string url, Action<WWWResultDataAssetBundle> callBack, object[] otherDatas)
        {
            Url = url;
            CallBack = callBack;
            OtherDatas = otherDatas;
        }
    }

    public class WWWResultDataAssetBundle
    {
        public bool IsSuccess;
        public AssetBundle DownloadData;
        public object[] OtherDatas;
        public string Url;
    }

    public class WebRequestPool : TSingleBehaviour<WebRequestPool>
    {
        internal static readonly HttpClient s_Http = new HttpClient();
        private static readonly ConcurrentQueue<Action> s_MainThread = new ConcurrentQueue<Action>();

        // Runs an action on the main thread, in the next frame.
        internal static void Post(Action action)
        {
            s_MainThread.Enqueue(action);
        }

        private void Update()
        {
            Action action;
            while (s_MainThread.TryDequeue(out action))
            {
                action();
            }
        }

        public override void Clear()
        {
        }

        public void AddTask(ServerRequestData data)
        {
            HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, data.Url);
            request.Content = new StringContent(data.Body ?? "", Encoding.UTF8);
            if (data.Headers != null)
            {
                foreach (KeyValuePair<string, string> header in data.Headers)
                {
                    if (!request.Headers.TryAddWithoutValidation(header.Key, header.Value))
                    {
                        request.Content.Headers.Remove(header.Key);
                        request.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
                }
            }
            s_Http.SendAsync(request).ContinueWith(task =>
            {
                WWWResultData result = new WWWResultData();
                if (task.IsFaulted || task.IsCanceled)
                {
                    result.ErrorMsg = task.Exception != null ? task.Exception.GetBaseException().Message : "Request timeout";
                }
                else
                {
                    HttpResponseMessage response = task.Result;
                    string text = response.Content.ReadAsStringAsync().Result;
                    result.IsSuccess = response.IsSuccessStatusCode;
                    result.ErrorMsg = result.IsSuccess ? null : "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    result.DownloadData = new WWWDownloadData { text = text };
                }
                Post(() => data.CallBack?.Invoke(result));
            });
        }

        public void AddAssetBundleTask(WWWRequestDataAssetBundle data)
        {
            StartCoroutine(LoadBundle(data));
        }

        private IEnumerator LoadBundle(WWWRequestDataAssetBundle data)
        {
            AssetBundleCreateRequest request = AssetBundle.LoadFromFileAsync(data.Url);
            yield return request;
            WWWResultDataAssetBundle result = new WWWResultDataAssetBundle();
            result.Url = data.Url;
            result.OtherDatas = data.OtherDatas;
            result.DownloadData = request.assetBundle;
            result.IsSuccess = result.DownloadData != null;
            data.CallBack?.Invoke(result);
        }
    }
}

namespace UDCore.UD.Unity.Path
{
    public static class GamePath
    {
        // The downloaded copy under persistentDataPath when there is one, else the copy in the package.
        public static string GetPersistentPathASyn(string path)
        {
            string persistent = Application.persistentDataPath + "/" + path;
            if (File.Exists(persistent) || Directory.Exists(persistent))
            {
                return "file://" + persistent;
            }
            return "jar:file://" + Application.dataPath + "!/assets/" + path;
        }
    }
}
