// Stand-in for the game's server, which can't be had: a plain console program on 127.0.0.1 only.
// It serves what the client reaches: the HTTP+JSON endpoints (server list, version, guest and
// account login, statistics), the hot-update files of src/Assets/StreamingAssets under /cdn/, and
// the protobuf RPC channel, answering every wrapper message from each player's state kept in memory
// and the game's own config tables. Payment orders are created and never confirmed.
//
//   dotnet run --project stubs/GameServer -- [--http <port>] [--channel <port>] [--tables <dir>] [--assets <dir>] [--notice <subject>|<text>]...
//
// Its server list names two servers of the one world (two channel ports, the first --channel,
// else the port after the HTTP port; the second the port after the first, so that a restart
// keeps them) and carries the notices given. Port 0 takes any free port; without --http the port of GAME_BASE_URL (else 8100) is used. The
// ports are printed at start. The client is pointed at it with GAME_BASE_URL=http://127.0.0.1:<http>/
// and GAME_CDN_URL=http://127.0.0.1:<http>/cdn/.
using System;
using System.Globalization;
using System.Threading;

namespace GameServer
{
    /// <summary>
    /// A running server: its ports, and Stop. Tests start one in-process with Start.
    /// </summary>
    public class GameServerHost
    {
        private Http mHttp;
        private Channel mChannel;
        private Channel mSecondChannel;

        public int HttpPort
        {
            get { return mHttp.Port; }
        }

        public int ChannelPort
        {
            get { return mChannel.Port; }
        }

        public int SecondChannelPort
        {
            get { return mSecondChannel.Port; }
        }

        public string BaseUrl
        {
            get { return "http://127.0.0.1:" + HttpPort + "/"; }
        }

        public string CdnUrl
        {
            get { return BaseUrl + Http.CdnPath.TrimStart('/'); }
        }

        public Accounts Accounts { get; private set; }

        /// <summary>
        /// The notices the server list carries (subject, textContent).
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> Notices
        {
            get { return mHttp.Notices; }
        }

        /// <summary>
        /// Starts a server with the tables of tablesFolder (null: the game's own) and the hot-update
        /// files of streamingAssets (null: the game's own); a port 0 is any free one, a channel port
        /// left out the port after the one before it (after the HTTP port for the first).
        /// </summary>
        public static GameServerHost Start(string tablesFolder, string streamingAssets = null, int httpPort = 0, int channelPort = -1, int secondChannelPort = -1)
        {
            channelPort = channelPort >= 0 ? channelPort : httpPort == 0 ? 0 : httpPort + 1;
            secondChannelPort = secondChannelPort >= 0 ? secondChannelPort : channelPort == 0 ? 0 : channelPort + 1;
            Tables tables = Tables.Load(tablesFolder ?? Tables.FindTablesFolder());
            GameServerHost host = new GameServerHost();
            host.Accounts = new Accounts(tables);
            Handlers handlers = new Handlers(tables, host.Accounts);
            host.mChannel = new Channel(handlers, channelPort);
            host.mChannel.Start();
            host.mSecondChannel = new Channel(handlers, secondChannelPort);
            host.mSecondChannel.Start();
            host.mHttp = new Http(host.Accounts, streamingAssets ?? Tables.FindStreamingAssets(), httpPort);
            host.mHttp.ChannelUrls.Add("127.0.0.1:" + host.mChannel.Port);
            host.mHttp.ChannelUrls.Add("127.0.0.1:" + host.mSecondChannel.Port);
            host.mHttp.Start();
            return host;
        }

        public void Stop()
        {
            mHttp.Stop();
            mChannel.Stop();
            mSecondChannel.Stop();
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            int httpPort = DefaultHttpPort();
            int channelPort = -1;
            string tables = null;
            string assets = null;
            System.Collections.Generic.List<string> notices = new System.Collections.Generic.List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                string value = i + 1 < args.Length ? args[i + 1] : null;
                switch (args[i])
                {
                    case "--http":
                        httpPort = int.Parse(value, CultureInfo.InvariantCulture);
                        i++;
                        break;
                    case "--channel":
                        channelPort = int.Parse(value, CultureInfo.InvariantCulture);
                        i++;
                        break;
                    case "--tables":
                        tables = value;
                        i++;
                        break;
                    case "--assets":
                        assets = value;
                        i++;
                        break;
                    case "--notice":
                        notices.Add(value);
                        i++;
                        break;
                    default:
                        Console.Error.WriteLine("usage: GameServer [--http <port>] [--channel <port>] [--tables <dir>] [--assets <dir>] [--notice <subject>|<text>]...");
                        return 2;
                }
            }
            GameServerHost host = GameServerHost.Start(tables, assets, httpPort, channelPort);
            foreach (string notice in notices)
            {
                string[] parts = notice.Split(new[] { '|' }, 2);
                host.Notices.Add(new System.Collections.Generic.Dictionary<string, string> { { "subject", parts[0] }, { "textContent", parts.Length > 1 ? parts[1] : "" } });
            }
            Console.WriteLine("http://127.0.0.1:" + host.HttpPort + "/ channels 127.0.0.1:" + host.ChannelPort + " 127.0.0.1:" + host.SecondChannelPort);
            Console.WriteLine("cdn " + host.CdnUrl);
            Console.Out.Flush();
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
            stop.WaitOne();
            host.Stop();
            return 0;
        }

        /// <summary>
        /// The port of GAME_BASE_URL when it points at this machine, else 8100.
        /// </summary>
        private static int DefaultHttpPort()
        {
            Uri uri;
            string url = Environment.GetEnvironmentVariable("GAME_BASE_URL");
            if (url != null && Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Host == "127.0.0.1" || uri.Host == "localhost") && !uri.IsDefaultPort)
            {
                return uri.Port;
            }
            return 8100;
        }
    }
}
