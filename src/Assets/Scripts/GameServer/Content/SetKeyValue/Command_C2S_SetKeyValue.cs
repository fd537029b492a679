/*
 * Stores one key/value pair on the game server, or hands the request to
 * ClientCommand_C2S_SetKeyValue when ServerManager runs in single mode or SimulateServer is on.
 * The network path wraps Key and Value in one KV entry of a SetKVRequest and calls the game
 * channel. The callback only validates the reply and logs. It sends no reply message onward, so
 * callers get no completion event from this command.
 */
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.FrameWork.Managers;
using LorroVo.Network;
using LorroVo.Network.Proto;
using UnityEngine;

namespace Assets.Scripts.GameServer.Content.SetKeyValue
{
    public class Command_C2S_SetKeyValue : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // This equals IsSingleType || SimulateServer, because the right operand is only
            // evaluated once IsSingleType is false.
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_SetKeyValue command = new ClientCommand_C2S_SetKeyValue();
                command.Excute(message);
            }
            else
            {
                Data_C2S_SetKeyValue getData = message.Data as Data_C2S_SetKeyValue;

                SetKVMessage setkv = new SetKVMessage()
                {
                    request = new SetKVRequest()
                };
                KV kv = new KV();
                kv.key = getData.Key;
                kv.value = getData.Value;
                // Only one entry is sent, and the callback reads only kvs[0] of the reply.
                setkv.request.kvs.Add(kv);
                NetworkManager.GameChannelCall(setkv, (packet) =>
                {
                    // Each check below logs and returns, so the error report runs only on a fully
                    // populated reply. An error reply with an empty kvs list therefore logs the
                    // count message, not the storage failure.
                    if (packet == null)
                    {
                        Debug.LogError("packet是空");
                        return;
                    }
                    SetKVMessage response = packet as SetKVMessage;
                    if (response.response == null)
                    {
                        Debug.LogError("kvmsg.response is null");
                        return;
                    }
                    if (response.response.kvs == null)
                    {
                        Debug.LogError("kvmsg.response.kvs is null");
                        return;
                    }
                    if (response.response.kvs.Count < 1)
                    {
                        Debug.LogError("kvmsg.response.kvs.Count < 1");
                        return;
                    }
                    if (response.response.kvs[0].key == null)
                    {
                        Debug.LogError("kvmsg.response.kvs[0].key == null");
                        return;
                    }
                    if (response.response.kvs[0].value == null)
                    {
                        Debug.LogError("kvmsg.response.kvs[0].value == null");
                        return;
                    }
                    // A failure is only logged, using the key and value from the reply. For
                    // example, key "a" with value "1" logs as "...a=1"; nothing is retried.
                    if (response.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        Debug.LogError("存储失败:" + response.response.kvs[0].key + "=" + response.response.kvs[0].value);
                    }
                });
            }
        }
    }
}
