/*
 * Runs the resource pool and the hot-update download against real files and a local HTTP server.
 * The pool test copies a resource table and a prefab bundle from the test output into the
 * persistent data path, starts the pool, runs frames until the load-ready event, spawns by name
 * and deletes the copies at the end. The download test serves a file list of paths with MD5 hashes
 * and sizes and seeds stale and current local copies. It then checks which files are fetched,
 * written and held back by the chapter filter.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.LoadPage;
using Assets.Scripts.UI.Enum;
using UDCore.UD.Unity.Load.Download;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // The framework under the game: its resource pool and its hot-update download.
    public class FrameworkTests
    {
        public FrameworkTests()
        {
            StandInPlayer.BeginScene("test");
        }

        /// <summary>
        /// Downloaded files live under the persistent data path, so the tests place and read files
        /// there by the same relative paths.
        /// </summary>
        private static string Persistent(string path)
        {
            return Path.Combine(Application.persistentDataPath, path);
        }

        [Fact]
        public void PoolManagerSpawnsAPrefabByItsNameInTheResourceTable()
        {
            // The resource table and a prefab bundle where a download leaves them.
            string[] bundles = { "public/ns/resource/resources.bytes.unity3d", "public/ns/test/spark.unity3d" };
            foreach (string bundle in bundles)
            {
                Directory.CreateDirectory(Persistent(bundle));
                // Each bundle path is a folder in the test data, and its files are copied under
                // the same relative path; File.Copy does not overwrite, so the finally block
                // removes the copies again.
                foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Data", "pool", bundle)))
                {
                    File.Copy(file, Path.Combine(Persistent(bundle), Path.GetFileName(file)));
                }
            }
            try
            {
                bool ready = false;
                // The listener records the bool the event carries.
                EventMgr.CoreEventDelegate<bool> onReady = e => ready = e.Data;
                EventMgr.Instance.AddEventListener(EnumEventType.LoadManager_LoadReady, onReady);
                PoolManager.Instance.Init();
                // RunUntil advances the player until the flag is set or 2 s pass; the assertion
                // uses its result to tell which happened.
                bool loaded = StandInPlayer.RunUntil(() => ready, 2f);
                // The listener is removed before any assertion, so a failure cannot leave it on
                // the shared EventMgr.
                EventMgr.Instance.RemoveEventListener(EnumEventType.LoadManager_LoadReady, onReady);
                Assert.True(loaded);

                GameObject first = PoolManager.Instance.Spawn("Spark", EnumLoadGroup.mainInterFace) as GameObject;
                GameObject second = PoolManager.Instance.Spawn("Spark", EnumLoadGroup.mainInterFace) as GameObject;
                Assert.True(first.activeInHierarchy);
                Assert.NotNull(first.GetComponent<Image>());
                Assert.NotNull(first.transform.Find("Glow").GetComponent<Text>());
                // Each Spawn gives a separate live instance, and a name missing from the resource
                // table gives null.
                Assert.NotSame(first, second);
                Assert.Null(PoolManager.Instance.Spawn("NotInTheTable", EnumLoadGroup.mainInterFace));
                PoolManager.Instance.DestroyPool(EnumLoadGroup.mainInterFace);
            }
            finally
            {
                foreach (string bundle in bundles)
                {
                    Directory.Delete(Persistent(bundle), true);
                }
            }
        }

        [Fact]
        public void TheDownloadFetchesOnlyTheFilesThatChanged()
        {
            // same.txt matches its local copy, stale.txt differs from it, missing.txt has no local
            // copy, and later.txt lies in a chapter 5 path.
            Dictionary<string, byte[]> served = new Dictionary<string, byte[]>
            {
                ["public/ns/test/dl/same.txt"] = Encoding.UTF8.GetBytes("kept"),
                ["public/ns/test/dl/stale.txt"] = Encoding.UTF8.GetBytes("new text"),
                ["public/ns/test/dl/missing.txt"] = Encoding.UTF8.GetBytes("added"),
                ["public/ns/scenes/105/later.txt"] = Encoding.UTF8.GetBytes("chapter 5"),
            };
            StringBuilder list = new StringBuilder();
            foreach (KeyValuePair<string, byte[]> file in served)
            {
                // Each line of the list is the path, the MD5 as lowercase hex and the byte length,
                // joined by pipes; Convert.ToHexString gives uppercase, hence the lowering.
                list.Append(file.Key + "|" + Convert.ToHexString(MD5.HashData(file.Value)).ToLowerInvariant() + "|" + file.Value.Length + "\n");
            }
            // The list is added to the served files only after it is built, so it never names
            // itself.
            served["filelist.txt"] = Encoding.UTF8.GetBytes(list.ToString());
            Directory.CreateDirectory(Persistent("public/ns/test/dl"));
            File.WriteAllText(Persistent("public/ns/test/dl/same.txt"), "kept");
            File.WriteAllText(Persistent("public/ns/test/dl/stale.txt"), "old text");

            ConcurrentQueue<string> requests = new ConcurrentQueue<string>();
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // A listener on port 0 gets a free port from the system; it is stopped so the HTTP
            // server can take that port.
            string root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/v7/";
            probe.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add(root);
            server.Start();
            // A background loop answers each request: it strips the /v7/ prefix, records the path
            // and returns the file with 200, or an empty body with 404.
            Task.Run(async () =>
            {
                while (server.IsListening)
                {
                    HttpListenerContext context = await server.GetContextAsync();
                    string path = context.Request.Url.AbsolutePath.Substring("/v7/".Length);
                    requests.Enqueue(path);
                    byte[] body;
                    context.Response.StatusCode = served.TryGetValue(path, out body) ? 200 : 404;
                    context.Response.OutputStream.Write(body ?? new byte[0]);
                    context.Response.Close();
                }
            });
            // The player has reached chapter 1: the files of chapter 5 wait (the loading page's filter).
            LoadPageManager.Instance.UsePageLoad = true;
            LoadPageManager.Instance.SetCurChapter(1);
            try
            {
                List<EnumDownLoadCode> codes = new List<EnumDownLoadCode>();
                DownLoadPool.Instance.InitDownload(root, code =>
                {
                    codes.Add(code);
                    if (code == EnumDownLoadCode.InitSuccess)
                    {
                        // The test expects the file download to begin from this Reconnection call
                        // once the list has been read, and it counts on that.
                        DownLoadPool.Instance.Reconnection();
                    }
                }, size => { }, unit => { }, 4, 3, 3000, LoadPageManager.Instance.FilterServerMsg);
                // The test waits for a second status code or 5 s, whichever comes first.
                StandInPlayer.RunUntil(() => codes.Count > 1, 5f);

                Assert.Equal(new[] { EnumDownLoadCode.InitSuccess, EnumDownLoadCode.DownLoadSuccess }, codes);
                // The paths are sorted because parallel fetches can arrive in any order; same.txt
                // is absent since its hash matches, and the chapter 5 file is filtered out.
                Assert.Equal(new[] { "filelist.txt", "public/ns/test/dl/missing.txt", "public/ns/test/dl/stale.txt" }, SortedArray(requests));
                Assert.Equal("new text", File.ReadAllText(Persistent("public/ns/test/dl/stale.txt")));
                Assert.Equal("added", File.ReadAllText(Persistent("public/ns/test/dl/missing.txt")));
                Assert.False(File.Exists(Persistent("public/ns/scenes/105/later.txt")));
            }
            finally
            {
                // LoadPageManager is a shared singleton, so its page-load flag and chapter are put
                // back for the next tests.
                LoadPageManager.Instance.UsePageLoad = false;
                LoadPageManager.Instance.SetCurChapter(-1);
                server.Close();
                Directory.Delete(Persistent("public/ns/test/dl"), true);
            }
        }

        private static string[] SortedArray(IEnumerable<string> items)
        {
            List<string> sorted = new List<string>(items);
            // An ordinal sort keeps the order independent of the culture.
            sorted.Sort(StringComparer.Ordinal);
            return sorted.ToArray();
        }
    }
}
