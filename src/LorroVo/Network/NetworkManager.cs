/*
 * NetworkManager holds one GameChannel, which sends RPC requests as GameChannelFrame frames and
 * matches replies to callbacks by seq. SuperSocket's events arrive on socket threads and only
 * enqueue actions into mReceived. The Pump's Update runs those actions on the main thread, so
 * replies, pushes, failure events and game data updates all happen there. InitGameChannel must run
 * before GameChannelCall; otherwise a call only raises a NetworkFailure event and its callback
 * never runs.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using LorroVo.Network.Proto;
using ProtoBuf;
using SuperSocket.ClientEngine;
using UnityEngine;

namespace LorroVo.Network
{
    /// <summary>
    /// Holds the game channel, the protobuf RPC connection to the game server. Calls are answered
    /// on the main thread, from the frame loop; a LogEntries push is applied to the game data
    /// before the reply that follows it.
    /// </summary>
    public class NetworkManager
    {
        private static NetworkManager mInstance;

        public static NetworkManager Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new NetworkManager();
                }
                return mInstance;
            }
        }

        /// <summary>
        /// Null before InitGameChannel and after Clear.
        /// </summary>
        private INetworkChannel mGameChannel;

        /// <summary>
        /// Opens the game channel to url ("tcp://host:port" or "host:port"), closing any earlier one.
        /// </summary>
        public static void InitGameChannel(string url)
        {
            // Clear unsubscribes and shuts down the previous channel, so failures it reports late
            // raise no events.
            Instance.Clear();
            GameChannel channel = new GameChannel("game");
            channel.NetworkFailureHandler += OnChannelFailure;
            Instance.mGameChannel = channel;
            channel.Initialize(url);
        }

        public static void GameChannelCall(IExtensible msg, RpcCallback cb)
        {
            // With no channel, the caller gets a NetworkFailure event with code -1 rather than an
            // exception, and cb is never invoked.
            if (Instance.mGameChannel == null)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<NetworkFailureException>(EnumEventType.NetworkFailure, new NetworkFailureException("tipsbox_noconnect", -1)));
                return;
            }
            Instance.mGameChannel.RpcCall(msg, cb);
        }

        private static void OnChannelFailure(object sender, ErrorEventArgs e)
        {
            // Accepts a SocketException given directly or as the inner exception; anything else
            // gets code -1. A server close reaches here as ConnectionReset, built in GameChannel's
            // Closed handler.
            SocketException socketError = (e.Exception as SocketException) ?? (e.Exception.InnerException as SocketException);
            int code = socketError != null ? socketError.ErrorCode : -1;
            EventMgr.Instance.DispatchEvent(new CoreEvent<NetworkFailureException>(EnumEventType.NetworkFailure, new NetworkFailureException("tipsbox_networkerror", code)));
        }

        public void Clear()
        {
            if (mGameChannel != null)
            {
                // The handler is detached before Shutdown, so this manager hears nothing more from
                // the old channel.
                mGameChannel.NetworkFailureHandler -= OnChannelFailure;
                mGameChannel.Shutdown();
                mGameChannel = null;
            }
        }
    }

    public class NetworkChannelConfig
    {
        public string Host;
        public int Port;
    }

    /// <summary>
    /// The payload of an RpcFailure event: a SysErrorCode value.
    /// </summary>
    public class RpcErrorEventArgs : EventArgs
    {
        public int ErrorCode;

        public RpcErrorEventArgs(int errorCode)
        {
            ErrorCode = errorCode;
        }
    }

    /// <summary>
    /// The payload of a NetworkFailure event. Message is a language key, ErrorCode the socket's.
    /// </summary>
    public class NetworkFailureException : Exception
    {
        public int ErrorCode;

        public NetworkFailureException(string message, int errorCode) : base(message)
        {
            ErrorCode = errorCode;
        }
    }

    /// <summary>
    /// One frame of the game channel: int32 length of the rest, int32 seq, int32 length of the name,
    /// the name (the message's ProtoContract name, UTF-8), then the protobuf bytes; big-endian.
    /// A reply has its request's seq; a push has seq 0.
    /// </summary>
    public static class GameChannelFrame
    {
        /// <summary>
        /// Uses the ProtoContract Name when it is set and non-empty, otherwise the CLR type name.
        /// This is the name both written into frames and compared against pushes.
        /// </summary>
        public static string NameOf(Type type)
        {
            ProtoContractAttribute contract = (ProtoContractAttribute)Attribute.GetCustomAttribute(type, typeof(ProtoContractAttribute));
            return contract != null && !string.IsNullOrEmpty(contract.Name) ? contract.Name : type.Name;
        }

        public static byte[] Encode(int seq, IExtensible msg)
        {
            using (System.IO.MemoryStream body = new System.IO.MemoryStream())
            {
                Serializer.NonGeneric.Serialize(body, msg);
                return Encode(seq, NameOf(msg.GetType()), body.ToArray());
            }
        }

        public static byte[] Encode(int seq, string name, byte[] payload)
        {
            byte[] nameBytes = System.Text.Encoding.UTF8.GetBytes(name);
            // A frame is 12 header bytes plus the name plus the payload, and the first int counts
            // everything after itself. Example: name "Ping" (4 bytes) and a 10-byte payload give a
            // 26-byte frame whose length field is 22.
            byte[] frame = new byte[12 + nameBytes.Length + payload.Length];
            System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(new Span<byte>(frame, 0, 4), frame.Length - 4);
            System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(new Span<byte>(frame, 4, 4), seq);
            System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(new Span<byte>(frame, 8, 4), nameBytes.Length);
            Buffer.BlockCopy(nameBytes, 0, frame, 12, nameBytes.Length);
            Buffer.BlockCopy(payload, 0, frame, 12 + nameBytes.Length, payload.Length);
            return frame;
        }

        /// <summary>
        /// Throws on a malformed payload; callers decide how to handle that.
        /// </summary>
        public static object Decode(Type type, byte[] payload)
        {
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream(payload))
            {
                return Serializer.NonGeneric.Deserialize(type, stream);
            }
        }

        /// <summary>
        /// Collects received bytes and hands out each whole frame as (seq, name, payload).
        /// </summary>
        public class Reader
        {
            /// <summary>
            /// Holds the bytes of an incomplete frame between Add calls.
            /// </summary>
            private byte[] mBuffer = new byte[0];

            public void Add(byte[] data, int offset, int length, Action<int, string, byte[]> onFrame)
            {
                byte[] joined = new byte[mBuffer.Length + length];
                Buffer.BlockCopy(mBuffer, 0, joined, 0, mBuffer.Length);
                Buffer.BlockCopy(data, offset, joined, mBuffer.Length, length);
                int pos = 0;
                // The loop needs at least the 4-byte length prefix. It stops when the rest of the
                // frame has not arrived, keeping everything from pos onward. Example: 30 bytes
                // holding one 26-byte frame yield that frame, and the last 4 bytes wait for the
                // rest.
                while (joined.Length - pos >= 4)
                {
                    int size = System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(new ReadOnlySpan<byte>(joined, pos, 4));
                    if (joined.Length - pos - 4 < size)
                    {
                        break;
                    }
                    int seq = System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(new ReadOnlySpan<byte>(joined, pos + 4, 4));
                    int nameLength = System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(new ReadOnlySpan<byte>(joined, pos + 8, 4));
                    string name = System.Text.Encoding.UTF8.GetString(joined, pos + 12, nameLength);
                    // Payload length is size minus the seq and name-length fields (8 bytes) minus
                    // the name. Example: size 22 with a 4-byte name gives 10.
                    byte[] payload = new byte[size - 8 - nameLength];
                    Buffer.BlockCopy(joined, pos + 12 + nameLength, payload, 0, payload.Length);
                    // pos advances before onFrame, so the handler never sees the same frame twice.
                    pos += 4 + size;
                    onFrame(seq, name, payload);
                }
                mBuffer = new byte[joined.Length - pos];
                Buffer.BlockCopy(joined, pos, mBuffer, 0, mBuffer.Length);
            }
        }
    }

    /// <summary>
    /// The game channel on a SuperSocket TCP session. Calls made before the connection is up are
    /// sent once it is.
    /// </summary>
    public class GameChannel : INetworkChannel
    {
        private readonly string mName;
        private AsyncTcpSession mSession;
        private readonly GameChannelFrame.Reader mReader = new GameChannelFrame.Reader();
        /// <summary>
        /// Maps seq to the request message's type and callback. The reply is decoded with that
        /// stored type.
        /// </summary>
        private readonly Dictionary<int, KeyValuePair<Type, RpcCallback>> mCalls = new Dictionary<int, KeyValuePair<Type, RpcCallback>>();
        /// <summary>
        /// Frames written while not connected, or queued behind earlier unsent frames, are kept
        /// here in send order.
        /// </summary>
        private readonly List<byte[]> mUnsent = new List<byte[]>();
        /// <summary>
        /// The hand-off from socket threads to the main thread, drained by Pump.
        /// </summary>
        private readonly ConcurrentQueue<Action> mReceived = new ConcurrentQueue<Action>();
        /// <summary>
        /// Pre-incremented, so the first call gets seq 1 and calls do not use 0, which marks
        /// pushes.
        /// </summary>
        private int mSeq;
        /// <summary>
        /// Set by Shutdown or by the first failure. After that, received frames are dropped and
        /// failures are not reported again.
        /// </summary>
        private bool mShutdown;
        private GameObject mPump;

        public event EventHandler<ErrorEventArgs> NetworkFailureHandler;

        public GameChannel(string name)
        {
            mName = name;
        }

        public string Name
        {
            get { return mName; }
        }

        public void Initialize(string host, int port)
        {
            IPAddress address;
            // An IP literal connects directly; any other host becomes a DnsEndPoint.
            EndPoint endPoint = IPAddress.TryParse(host, out address) ? (EndPoint)new IPEndPoint(address, port) : new DnsEndPoint(host, port);
            // The Pump object survives scene loads and lives until Shutdown destroys it.
            mPump = new GameObject("GameChannel");
            UnityEngine.Object.DontDestroyOnLoad(mPump);
            mPump.AddComponent<Pump>().Channel = this;
            mSession = new AsyncTcpSession();
            // Replaces SuperSocket's own connect with the Connector below.
            mSession.Proxy = new Connector();
            // The queued frames are flushed on the main thread, in the same order as RpcCall, so
            // the two never touch mUnsent at once.
            mSession.Connected += (s, e) => mReceived.Enqueue(SendUnsent);
            mSession.DataReceived += (s, e) => mReader.Add(e.Data, e.Offset, e.Length, (seq, name, payload) => mReceived.Enqueue(() => OnFrame(seq, name, payload)));
            mSession.Error += (s, e) => mReceived.Enqueue(() => Fail(e));
            // A close is reported as a ConnectionReset failure. After Shutdown, Fail ignores it.
            mSession.Closed += (s, e) => mReceived.Enqueue(() => Fail(new ErrorEventArgs(new SocketException((int)SocketError.ConnectionReset))));
            mSession.Connect(endPoint);
        }

        public void Initialize(NetworkChannelConfig config)
        {
            Initialize(config.Host, config.Port);
        }

        public void Initialize(string url)
        {
            string address = url.Contains("://") ? url.Substring(url.IndexOf("://", StringComparison.Ordinal) + 3) : url;
            address = address.TrimEnd('/');
            int colon = address.LastIndexOf(':');
            Initialize(address.Substring(0, colon), int.Parse(address.Substring(colon + 1)));
        }

        public void Shutdown()
        {
            // Set first, so queued actions that run later are dropped. Clearing mCalls means
            // pending callbacks never run.
            mShutdown = true;
            mCalls.Clear();
            if (mSession != null && mSession.IsConnected)
            {
                mSession.Close();
            }
            if (mPump != null)
            {
                UnityEngine.Object.Destroy(mPump);
            }
        }

        public void RpcCall(IExtensible msg, RpcCallback callback)
        {
            int seq = ++mSeq;
            mCalls[seq] = new KeyValuePair<Type, RpcCallback>(msg.GetType(), callback);
            byte[] frame = GameChannelFrame.Encode(seq, msg);
            // Sends at once only when connected with nothing queued ahead, so frames keep call
            // order. Initialize must have run first, because mSession is used here.
            if (mSession.IsConnected && mUnsent.Count == 0)
            {
                mSession.Send(frame, 0, frame.Length);
            }
            else
            {
                mUnsent.Add(frame);
            }
        }

        private void SendUnsent()
        {
            foreach (byte[] frame in mUnsent)
            {
                mSession.Send(frame, 0, frame.Length);
            }
            mUnsent.Clear();
        }

        private void Fail(ErrorEventArgs e)
        {
            // Only the first failure is reported.
            if (!mShutdown)
            {
                mShutdown = true;
                NetworkFailureHandler?.Invoke(this, e);
            }
        }

        private void OnFrame(int seq, string name, byte[] payload)
        {
            if (mShutdown)
            {
                return;
            }
            // Seq 0 marks a push. Only LogEntries is handled, applied through
            // GameDataManager.UpdateManager; other pushes are dropped.
            if (seq == 0)
            {
                if (name == GameChannelFrame.NameOf(typeof(LogEntries)))
                {
                    GameDataManager.Instance.UpdateManager((LogEntries)GameChannelFrame.Decode(typeof(LogEntries), payload));
                }
                return;
            }
            KeyValuePair<Type, RpcCallback> call;
            // Replies with an unknown seq, for example after Shutdown cleared mCalls, are ignored.
            if (!mCalls.TryGetValue(seq, out call))
            {
                return;
            }
            // The entry is removed before decoding, so each seq is answered at most once, even
            // when decoding fails.
            mCalls.Remove(seq);
            IExtensible reply;
            try
            {
                reply = (IExtensible)GameChannelFrame.Decode(call.Key, payload);
            }
            catch (Exception)
            {
                // An undecodable reply raises RpcFailure with SYS_ERROR_DATA_EXCEPTION, and the
                // callback is not called.
                EventMgr.Instance.DispatchEvent(new CoreEvent<RpcErrorEventArgs>(EnumEventType.RpcFailure, new RpcErrorEventArgs((int)SysErrorCode.SYS_ERROR_DATA_EXCEPTION)));
                return;
            }
            try
            {
                // Callback exceptions are logged and raised as RpcCallbackException, so the Pump
                // loop goes on with the next queued action.
                call.Value?.Invoke(reply);
            }
            catch (Exception e)
            {
                Debug.LogError(e.ToString());
                EventMgr.Instance.DispatchEvent(new CoreEvent<Exception>(EnumEventType.RpcCallbackException, e));
            }
        }

        /// <summary>
        /// Connects the session's socket. SuperSocket's own connect drops a connect that completes at
        /// once (it ignores Socket.ConnectAsync's result), and the session then never connects.
        /// </summary>
        private class Connector : IProxyConnector
        {
            public event EventHandler<ProxyEventArgs> Completed;

            public void Connect(EndPoint remoteEndPoint)
            {
                Socket socket = new Socket(SocketType.Stream, ProtocolType.Tcp);
                // The continuation reports the connected socket, or the underlying exception on
                // failure, to the session through Completed.
                socket.ConnectAsync(remoteEndPoint).ContinueWith(t => Completed?.Invoke(this, t.IsFaulted ? new ProxyEventArgs(t.Exception.GetBaseException()) : new ProxyEventArgs(socket)));
            }
        }

        /// <summary>
        /// Hands what the socket received to the main thread, once a frame.
        /// </summary>
        public class Pump : MonoBehaviour
        {
            public GameChannel Channel;

            private void Update()
            {
                Action action;
                // Drains every queued action each frame, in arrival order.
                while (Channel != null && Channel.mReceived.TryDequeue(out action))
                {
                    action();
                }
            }
        }
    }
}
