/*
 * Callback types for RPC replies: a decoded message, an integer error code, or raw bytes with
 * their context.
 */
using ProtoBuf;

namespace LorroVo.Network
{
    public delegate void RpcCallback(IExtensible msg);

    public delegate void RpcErrorCallback(int code);

    public delegate void RawRpcCallback(object ud, int seq, string id, byte[] data);
}
