// The RPC channel of the server stand-in: a TcpListener on 127.0.0.1 speaking the game's frame
// format (LorroVo.Network.GameChannelFrame: int32 length, int32 seq, the wrapper's ProtoContract
// name, protobuf bytes). Each request frame is answered with the same wrapper type and seq; the
// changes it made go first as a LogEntries push (seq 0); what time alone changes (HP recovering) is
// pushed the same way, checked each second. A connection belongs to the account that
// sent its LoginMessage.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using LorroVo.Network;
using LorroVo.Network.Proto;
using ProtoBuf;

namespace GameServer
{
    public class Channel
    {
        private readonly Handlers mHandlers;
        private readonly Dictionary<string, Type> mWrappers;
        private readonly TcpListener mListener;
        private readonly List<TcpClient> mClients = new List<TcpClient>();
        private volatile bool mStopped;

        public Channel(Handlers handlers, int port)
        {
            mHandlers = handlers;
            mWrappers = Handlers.WrapperTypes().ToDictionary(t => GameChannelFrame.NameOf(t), t => t);
            mListener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)mListener.LocalEndpoint).Port; }
        }

        public void Start()
        {
            mListener.Start();
            Thread accept = new Thread(AcceptLoop) { IsBackground = true, Name = "GameServer channel" };
            accept.Start();
        }

        public void Stop()
        {
            mStopped = true;
            mListener.Stop();
            lock (mClients)
            {
                foreach (TcpClient client in mClients)
                {
                    client.Close();
                }
                mClients.Clear();
            }
        }

        private void AcceptLoop()
        {
            while (!mStopped)
            {
                TcpClient client;
                try
                {
                    client = mListener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                lock (mClients)
                {
                    mClients.Add(client);
                }
                Thread serve = new Thread(() => Serve(client)) { IsBackground = true, Name = "GameServer connection" };
                serve.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            Session session = new Session();
            GameChannelFrame.Reader reader = new GameChannelFrame.Reader();
            byte[] buffer = new byte[64 * 1024];
            // One writer at a time: an answer, or the push of what time alone changed (each second).
            object writing = new object();
            try
            {
                NetworkStream stream = client.GetStream();
                using (Timer tick = new Timer(_ => Push(session, stream, writing), null, 1000, 1000))
                {
                    while (!mStopped)
                    {
                        int read = stream.Read(buffer, 0, buffer.Length);
                        if (read <= 0)
                        {
                            break;
                        }
                        reader.Add(buffer, 0, read, (seq, name, payload) =>
                        {
                            lock (writing)
                            {
                                foreach (byte[] frame in Answer(session, seq, name, payload))
                                {
                                    stream.Write(frame, 0, frame.Length);
                                }
                            }
                        });
                    }
                }
            }
            catch (Exception e)
            {
                if (!mStopped && !(e is System.IO.IOException) && !(e is ObjectDisposedException))
                {
                    Console.Error.WriteLine("GameServer: connection closed: " + e);
                }
            }
            finally
            {
                lock (mClients)
                {
                    mClients.Remove(client);
                }
                client.Close();
            }
        }

        /// <summary>
        /// Pushes the changes time alone made to the connection's player (LogEntries, seq 0).
        /// </summary>
        private void Push(Session session, NetworkStream stream, object writing)
        {
            try
            {
                lock (writing)
                {
                    Player player = session.Player;
                    if (mStopped || player == null)
                    {
                        return;
                    }
                    List<LogEntry> logs;
                    lock (player)
                    {
                        logs = mHandlers.Tick(session);
                    }
                    if (logs.Count > 0)
                    {
                        LogEntries push = new LogEntries();
                        push.entries.AddRange(logs);
                        byte[] frame = GameChannelFrame.Encode(0, push);
                        stream.Write(frame, 0, frame.Length);
                    }
                }
            }
            catch (Exception e) when (e is System.IO.IOException || e is ObjectDisposedException)
            {
                // The connection closed meanwhile.
            }
        }

        /// <summary>
        /// The frames that answer one request: the LogEntries push of its changes, then the reply.
        /// </summary>
        private List<byte[]> Answer(Session session, int seq, string name, byte[] payload)
        {
            List<byte[]> frames = new List<byte[]>();
            Type wrapper;
            if (!mWrappers.TryGetValue(name, out wrapper))
            {
                Console.Error.WriteLine("GameServer: no message named " + name);
                return frames;
            }
            IExtensible msg;
            try
            {
                msg = (IExtensible)GameChannelFrame.Decode(wrapper, payload);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("GameServer: " + name + " not read: " + e.Message);
                msg = (IExtensible)Activator.CreateInstance(wrapper);
            }
            object gate = (object)session.Player ?? session;
            lock (gate)
            {
                List<LogEntry> logs = mHandlers.Handle(session, msg);
                if (logs.Count > 0)
                {
                    LogEntries push = new LogEntries();
                    push.entries.AddRange(logs);
                    frames.Add(GameChannelFrame.Encode(0, push));
                }
                frames.Add(GameChannelFrame.Encode(seq, msg));
            }
            return frames;
        }
    }
}
