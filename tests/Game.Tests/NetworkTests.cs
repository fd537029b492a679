/*
 * Tests EventMgr dispatch, the game channel's framed calls over a loopback TCP socket, and
 * ServerManager's command table. Serve accepts one connection on a background task and runs a
 * script against its stream, while the test drives the client through NetworkManager and pumps
 * frames with StandInPlayer. Each test clears NetworkManager and stops its listener in a finally
 * block, so a failure leaves no connection open for the next test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Assets.Scripts.Event;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.MessageRegister;
using LorroVo.Network;
using LorroVo.Network.Proto;
using ProtoBuf;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The game's events, its RPC channel to the game server and its message commands.
    public class NetworkTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test begins in a fresh scene.
        /// </summary>
        public NetworkTests()
        {
            StandInPlayer.BeginScene("test");
        }

        [Fact]
        public void AListenerThatRemovesItselfDuringDispatchDoesNotStopTheOthers()
        {
            List<string> heard = new List<string>();
            // once starts as null so the lambda can refer to itself when it removes itself.
            EventMgr.CoreEventDelegate<float> once = null;
            once = e =>
            {
                heard.Add("once " + e.Data);
                EventMgr.Instance.RemoveEventListener(EnumEventType.DownLoadManager_Progress, once);
            };
            EventMgr.CoreEventDelegate<float> always = e => heard.Add("always " + e.Data);
            EventMgr.Instance.AddEventListener(EnumEventType.DownLoadManager_Progress, once);
            EventMgr.Instance.AddEventListener(EnumEventType.DownLoadManager_Progress, always);

            EventMgr.Instance.DispatchEvent(new CoreEvent<float>(EnumEventType.DownLoadManager_Progress, 1f));
            EventMgr.Instance.DispatchEvent(new CoreEvent<float>(EnumEventType.DownLoadManager_Progress, 2f));
            EventMgr.Instance.RemoveEventListener(EnumEventType.DownLoadManager_Progress, always);

            // The order shows handlers run in the order added; once removed itself during the
            // first dispatch and always still ran on both.
            Assert.Equal(new[] { "once 1", "always 1", "always 2" }, heard);
        }

        // A game server in the test: takes one connection and hands it to the script.
        private static Task Serve(TcpListener listener, Action<NetworkStream> script)
        {
            // The listener is started before the task so that a client can connect and Address can
            // read the bound port at once.
            listener.Start();
            return Task.Run(() =>
            {
                // Disposing the client closes the connection as soon as the script returns.
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    script(client.GetStream());
                }
            });
        }

        private static string Address(TcpListener listener)
        {
            return "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        [Fact]
        public async Task RepliesInAnotherOrderReachTheCallsTheyAnswer()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            Task server = Serve(listener, stream =>
            {
                // Reads both calls, then answers the later one first, each with its call's seq.
                List<Tuple<int, string, byte[]>> calls = new List<Tuple<int, string, byte[]>>();
                // The reader keeps partial frames across reads and calls back once per complete
                // frame with its seq, message name and payload, since one Read may hold part of a
                // frame or both frames.
                GameChannelFrame.Reader reader = new GameChannelFrame.Reader();
                byte[] buffer = new byte[4096];
                while (calls.Count < 2)
                {
                    int read = stream.Read(buffer, 0, buffer.Length);
                    reader.Add(buffer, 0, read, (seq, name, payload) => calls.Add(Tuple.Create(seq, name, payload)));
                }
                Assert.Equal(new[] { "StoryFinishMessage", "GameInitMessage" }, calls.Select(c => c.Item2));
                StoryFinishMessage story = (StoryFinishMessage)GameChannelFrame.Decode(typeof(StoryFinishMessage), calls[0].Item3);
                // GameInit is answered first, with its own seq, so the client must match replies
                // by seq rather than by order.
                stream.Write(GameChannelFrame.Encode(calls[1].Item1, new GameInitMessage { response = new GameInitResponse { errorCode = ErrorCode.ERROR_OK } }));
                // The reply echoes the storyId decoded from the request, so "story 7" proves the
                // payload survived both ways.
                stream.Write(GameChannelFrame.Encode(calls[0].Item1, new StoryFinishMessage { response = new StoryFinishResponse { errorCode = ErrorCode.ERROR_OK, storyId = story.request.storyId } }));
                // Blocks until the client closes, keeping the connection open while the client
                // reads both replies.
                stream.ReadByte();
            });
            try
            {
                NetworkManager.InitGameChannel(Address(listener));
                List<string> replies = new List<string>();
                NetworkManager.GameChannelCall(new StoryFinishMessage { request = new StoryFinishRequest { storyId = 7 } },
                    msg => replies.Add("story " + ((StoryFinishMessage)msg).response.storyId));
                NetworkManager.GameChannelCall(new GameInitMessage { request = new GameInitRequest() },
                    msg => replies.Add("init " + ((GameInitMessage)msg).response.errorCode));
                // Stops early if the server task ends, for example on a failed assertion, instead
                // of waiting the full 5 seconds.
                StandInPlayer.RunUntil(() => replies.Count == 2 || server.IsCompleted, 5f);

                Assert.Equal(new[] { "init ERROR_OK", "story 7" }, replies);
            }
            finally
            {
                NetworkManager.Instance.Clear();
                listener.Stop();
                // Awaiting the task makes a server-side assertion failure fail the test; WaitAsync
                // throws if the task has not ended within 5 seconds.
                await server.WaitAsync(TimeSpan.FromSeconds(5));
            }
        }

        [Fact]
        public async Task ADroppedConnectionRaisesNetworkFailure()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            // The empty script makes the server close the connection right after accepting it.
            Task server = Serve(listener, stream => { });
            NetworkFailureException failure = null;
            EventMgr.CoreEventDelegate<NetworkFailureException> onFailure = e => failure = e.Data;
            EventMgr.Instance.AddEventListener(EnumEventType.NetworkFailure, onFailure);
            try
            {
                NetworkManager.InitGameChannel(Address(listener));
                StandInPlayer.RunUntil(() => failure != null, 5f);

                await server.WaitAsync(TimeSpan.FromSeconds(5));
                // The null-conditional makes a missing event fail this assertion with null instead
                // of a NullReferenceException.
                Assert.Equal("tipsbox_networkerror", failure?.Message);
            }
            finally
            {
                EventMgr.Instance.RemoveEventListener(EnumEventType.NetworkFailure, onFailure);
                NetworkManager.Instance.Clear();
                listener.Stop();
            }
        }

        [Fact]
        public void EveryMessageIdHasACommandAfterInit()
        {
            ServerManager.Instance.Init();

            // Every value of EnumMessageID must have a command registered by Init; any that lack
            // one are listed in the failure.
            IEnumerable<EnumMessageID> missing = Enum.GetValues<EnumMessageID>().Where(id => !ServerManager.Instance.HasCommand((int)id));
            Assert.Empty(missing);
        }
    }
}
