/*
 * Sends a GM command either to the local handler or to the game server. The condition reduces to
 * IsSingleType or SimulateServer. When it holds, DoExcute hands the message to
 * ClientCommand_C2S_GMMessage and returns. Otherwise it copies cmd and each argument from
 * Data_C2S_GMMessage into a GMCommandRequest, wraps that in a GMCommandMessage and calls the game
 * channel. The reply callback shows the server's error text as a tip only when it is non-empty.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameSetting;
using LorroVo.Network;
using LorroVo.Network.Proto;
using ProtoBuf;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.GMMessage
{
    /// <summary>
    /// GM命令
    /// </summary>
    public class Command_C2S_GMMessage : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // 单机模式，模拟服务器
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_GMMessage command = new ClientCommand_C2S_GMMessage();
                command.Excute(message);
                return;
            }

            Data_C2S_GMMessage sourceData = message.Data as Data_C2S_GMMessage;
            GMCommandMessage serveragent = new GMCommandMessage();
            GMCommandRequest msg = new GMCommandRequest();
            msg.cmd = sourceData.cmd;
            var temp = sourceData.Args;
            // Arguments are appended in list order, so the server receives them in the order
            // AddArgs added them.
            for (int i = 0; i < temp.Count; i++)
            {
                msg.args.Add(temp[i]);
            }
            serveragent.request = msg;

            NetworkManager.GameChannelCall(serveragent, delegate(IExtensible extensible)
            {
                var proto = extensible as GMCommandMessage;
                if (!string.IsNullOrEmpty(proto.response.err))
                {
                    TSingle<GameStart.TipManager>.Instance.Show(proto.response.err);
                }
            });
        }
    }
}
