// The HTTP side of the server stand-in, on 127.0.0.1: the JSON endpoints at the paths StaticData
// names (bodies as DataHttp builds them, {"seq","token","data":{...}}; replies as the callers read
// them, {"code","message","data"}), and the hot-update files under /cdn/ (GAME_CDN_URL): the file
// list <version>/filelist.txt (path|md5|size in KB) and the files of src/Assets/StreamingAssets.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using LorroVo.Network.Proto;

namespace GameServer
{
    public class Http
    {
        public const string CdnPath = "/cdn/";

        private readonly Accounts mAccounts;
        private readonly string mAssets;
        private readonly HttpListener mListener = new HttpListener();
        private readonly Dictionary<string, string> mFileLists = new Dictionary<string, string>();
        private volatile bool mStopped;

        public int Port { get; private set; }

        /// <summary>
        /// The channel addresses serverinfo hands out, one a server, and the notices it carries
        /// (subject, textContent).
        /// </summary>
        public List<string> ChannelUrls = new List<string>();
        public List<Dictionary<string, string>> Notices = new List<Dictionary<string, string>>();

        public Http(Accounts accounts, string streamingAssets, int port)
        {
            mAccounts = accounts;
            mAssets = streamingAssets;
            Port = port;
        }

        public void Start()
        {
            // HttpListener takes no port 0: a free one is found first.
            for (int attempt = 0; ; attempt++)
            {
                int port = Port != 0 ? Port : FreePort();
                mListener.Prefixes.Clear();
                mListener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                try
                {
                    mListener.Start();
                    Port = port;
                    break;
                }
                catch (HttpListenerException) when (Port == 0 && attempt < 5)
                {
                }
            }
            Thread loop = new Thread(Loop) { IsBackground = true, Name = "GameServer http" };
            loop.Start();
        }

        public void Stop()
        {
            mStopped = true;
            mListener.Close();
        }

        private static int FreePort()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private void Loop()
        {
            while (!mStopped)
            {
                HttpListenerContext context;
                try
                {
                    context = mListener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        private void Serve(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            try
            {
                if (path.StartsWith(CdnPath, StringComparison.Ordinal))
                {
                    ServeFile(context, Uri.UnescapeDataString(path.Substring(CdnPath.Length)));
                    return;
                }
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                JsonElement data = Data(body);
                object reply = Answer(path.Trim('/'), data);
                if (reply == null)
                {
                    Send(context, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                    return;
                }
                Send(context, 200, "application/json", JsonSerializer.SerializeToUtf8Bytes(reply));
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("GameServer: " + path + " failed: " + e);
                try
                {
                    Send(context, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message));
                }
                catch (Exception)
                {
                }
            }
        }

        private static JsonElement Data(string body)
        {
            try
            {
                using (JsonDocument doc = JsonDocument.Parse(string.IsNullOrWhiteSpace(body) ? "{}" : body))
                {
                    JsonElement data;
                    return doc.RootElement.ValueKind == JsonValueKind.Object && doc.RootElement.TryGetProperty("data", out data) && data.ValueKind == JsonValueKind.Object
                        ? data.Clone() : JsonDocument.Parse("{}").RootElement.Clone();
                }
            }
            catch (JsonException)
            {
                return JsonDocument.Parse("{}").RootElement.Clone();
            }
        }

        private static string Field(JsonElement data, string name)
        {
            JsonElement value;
            if (!data.TryGetProperty(name, out value))
            {
                return null;
            }
            return value.ValueKind == JsonValueKind.String ? value.GetString() : value.ValueKind == JsonValueKind.Null ? null : value.GetRawText();
        }

        private static object Reply(ErrorCode code, object data)
        {
            return new Dictionary<string, object> { { "code", (int)code }, { "message", code.ToString() }, { "data", data ?? new Dictionary<string, object>() } };
        }

        private static Dictionary<string, object> Session(Account account, bool password)
        {
            Dictionary<string, object> data = new Dictionary<string, object>
            {
                { "username", account.Username ?? "" },
                { "aid", account.Aid },
                { "token", account.Token },
                { "expireTime", account.ExpireTime },
            };
            if (password)
            {
                data["password"] = account.Password ?? "";
            }
            return data;
        }

        private object Answer(string path, JsonElement data)
        {
            Account account;
            ErrorCode code;
            switch (path)
            {
                case "serverinfo":
                    {
                        List<Dictionary<string, object>> servers = new List<Dictionary<string, object>>();
                        foreach (string url in ChannelUrls)
                        {
                            string[] hostPort = url.Split(':');
                            servers.Add(new Dictionary<string, object>
                            {
                                { "sid", servers.Count + 1 }, { "state", 1 }, { "host", hostPort[0] }, { "port", int.Parse(hostPort[1], CultureInfo.InvariantCulture) },
                                { "name", "local " + (servers.Count + 1) }, { "url", url },
                            });
                        }
                        return Reply(ErrorCode.ERROR_OK, new Dictionary<string, object> { { "noticeInfos", Notices.ToArray() }, { "serverInfos", servers } });
                    }
                case "versioninfo":
                    return Reply(ErrorCode.ERROR_OK, new Dictionary<string, object> { { "hotfixVersion", Version() } });
                case "guest/login":
                    {
                        string device = Field(data, "deviceId");
                        if (string.IsNullOrEmpty(device))
                        {
                            return Reply(ErrorCode.ERROR_INVALID_REQUEST, null);
                        }
                        return Reply(ErrorCode.ERROR_OK, Session(mAccounts.GuestLogin(device), false));
                    }
                case "account/register":
                    code = mAccounts.Register(Field(data, "username"), Field(data, "password"), out account);
                    return Reply(code, code == ErrorCode.ERROR_OK ? Session(account, true) : null);
                case "account/login":
                    code = mAccounts.Login(Field(data, "username"), Field(data, "password"), out account);
                    return Reply(code, code == ErrorCode.ERROR_OK ? Session(account, false) : null);
                case "account/bind":
                    code = mAccounts.Bind(Field(data, "aid"), Field(data, "token"), Field(data, "username"), Field(data, "password"), out account);
                    return Reply(code, code == ErrorCode.ERROR_OK ? Session(account, true) : null);
                default:
                    if (path.StartsWith("statinfo/", StringComparison.Ordinal))
                    {
                        Console.Error.WriteLine("GameServer: " + path + " " + data.GetRawText());
                        return Reply(ErrorCode.ERROR_OK, null);
                    }
                    return null;
            }
        }

        /// <summary>
        /// The hot-update version: the first characters of the file list's MD5, so it changes
        /// with the files.
        /// </summary>
        private string Version()
        {
            string list = FileList();
            using (MD5 md5 = MD5.Create())
            {
                string version = Convert.ToHexString(md5.ComputeHash(Encoding.UTF8.GetBytes(list))).ToLowerInvariant().Substring(0, 12);
                lock (mFileLists)
                {
                    mFileLists[version] = list;
                }
                return version;
            }
        }

        /// <summary>
        /// One line path|md5|size for every file under StreamingAssets (the files inside asset
        /// bundle folders included), path relative to it with '/', size in KB rounded up.
        /// </summary>
        private string FileList()
        {
            StringBuilder list = new StringBuilder();
            if (mAssets == null || !Directory.Exists(mAssets))
            {
                return "";
            }
            string root = Path.GetFullPath(mAssets);
            foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
            {
                string relative = Path.GetRelativePath(root, file).Replace('\\', '/');
                if (relative.IndexOfAny(new[] { '|', '\t', '\n', '\r', '@' }) >= 0)
                {
                    continue;
                }
                byte[] bytes = File.ReadAllBytes(file);
                string hash;
                using (MD5 md5 = MD5.Create())
                {
                    hash = Convert.ToHexString(md5.ComputeHash(bytes)).ToLowerInvariant();
                }
                list.Append(relative).Append('|').Append(hash).Append('|').Append((bytes.Length + 1023) / 1024).Append('\n');
            }
            return list.ToString();
        }

        private void ServeFile(HttpListenerContext context, string path)
        {
            int slash = path.IndexOf('/');
            string version = slash < 0 ? path : path.Substring(0, slash);
            string rest = slash < 0 ? "" : path.Substring(slash + 1);
            string list;
            lock (mFileLists)
            {
                mFileLists.TryGetValue(version, out list);
            }
            if (list == null)
            {
                Send(context, 404, "text/plain", Encoding.UTF8.GetBytes("no version " + version));
                return;
            }
            if (rest == "filelist.txt")
            {
                Send(context, 200, "text/plain", new UTF8Encoding(false).GetBytes(list));
                return;
            }
            string root = Path.GetFullPath(mAssets) + Path.DirectorySeparatorChar;
            string file = Path.GetFullPath(Path.Combine(root, rest));
            if (!file.StartsWith(root, StringComparison.Ordinal) || !File.Exists(file))
            {
                Send(context, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                return;
            }
            Send(context, 200, "application/octet-stream", File.ReadAllBytes(file));
        }

        private static void Send(HttpListenerContext context, int status, string type, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = type;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.OutputStream.Close();
        }
    }
}
