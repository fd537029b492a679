/*
 * Contract for a named channel: set it up from a host and port, a config or a URL, send protobuf
 * RPCs with a reply callback, report failures by event, and shut down.
 */
using System;
using SuperSocket.ClientEngine;

namespace LorroVo.Network
{
    public interface INetworkChannel
    {
        String Name { get; }
        void Initialize(String host, int port);
        void Initialize(NetworkChannelConfig config);
        void Initialize(String url);
        void Shutdown();
        void RpcCall(ProtoBuf.IExtensible msg, RpcCallback callback);
        event EventHandler<ErrorEventArgs> NetworkFailureHandler;
    }
}
