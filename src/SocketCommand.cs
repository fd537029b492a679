/*
 * Casts a message body to a KeyValuePair of int and ByteBuffer and passes both parts to Network's
 * OnSocket through Util.CallMethod; a null body is skipped.
 */
using System.Collections.Generic;
using LuaFramework;

/// <summary>
/// 控制器层命令类[接收Socket]
/// </summary>
public class SocketCommand : ControllerCommand
{
    /// <summary>
    /// 处理逻辑
    /// </summary>
    public override void Execute(IMessage message)
    {
        object body = message.Body;
        if (body == null) return;
        KeyValuePair<int, ByteBuffer> buffer = (KeyValuePair<int, ByteBuffer>)body;

        Util.CallMethod("Network", "OnSocket", buffer.Key, buffer.Value);
    }
}
