/*
 * Fetches the user's key-value pairs from the game server and exposes them as a string dictionary.
 * In online mode, Command_C2S_GetKeyValue sends an empty GetKVRequest. Its callback fills
 * Data_S2C_GetKeyValue from the response's KV list and posts it as Message_S2C_GetKeyValue. On an
 * error code, a localized tip is shown first, and the reply is posted from the tip's callback.
 * Command_S2C_GetKeyValue then forwards that data to DoneCallBack under S2C_GetKeyValue. Consumers
 * read values through GetValueByKey, which needs Init to have run.
 */
using LorroVo.Network;
using LorroVo.Network.Proto;
using ProtoBuf;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;
using Assets.Scripts.GameStart;
using System.Collections.Generic;

namespace Assets.Scripts.GameServer.Content.GetKeyValue
{
    /// <summary>
    /// 获取用户键值对
    /// </summary>
    public class Command_C2S_GetKeyValue
        : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // Single mode, or online mode with SimulateServer, takes the local client command;
            // only the remaining case reaches the server.
            if (ServerManager.Instance.IsSingleType || (!ServerManager.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_GetKeyValue cmd = new ClientCommand_C2S_GetKeyValue();
                cmd.Excute(message);
            }
            else
            {
                object msg = message.Data;

                // The request is sent with no fields set; the caller's message data is not copied
                // into it.
                GetKVMessage netPacket = new GetKVMessage();

                netPacket.request = new GetKVRequest();
                
                NetworkManager.GameChannelCall(netPacket, (ProtoBuf.IExtensible packet) => {
                    var result_packet = packet as GetKVMessage;

                    // On error, the tip text is the localized tipsbox_getdatafail format filled
                    // with the error code. The S2C message is built inside the callback passed to
                    // Show, so the reply goes out only when that callback runs, and it still uses
                    // the response's data list.
                    if (result_packet.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        TSingle<TipManager>.Instance.Show(string.Format(TSingle<EmbedLanguageManager>.Instance.GetLanguageStr("tipsbox_getdatafail"), result_packet.response.errorCode) ,() =>
                        {
                            Data_S2C_GetKeyValue data = new Data_S2C_GetKeyValue();
                            data.Init(result_packet.response.data);
                            ServerManager.Instance.SendMessage(new Message_S2C_GetKeyValue(data));
                        });
                    }
                    else
                    {
                        // Success path: the response's data list is loaded into a new
                        // Data_S2C_GetKeyValue and sent at once.
                        Data_S2C_GetKeyValue data = new Data_S2C_GetKeyValue();
                        data.Init(result_packet.response.data);
                        ServerManager.Instance.SendMessage(new Message_S2C_GetKeyValue(data));
                    }
                });
            }
        }
    }

    internal class ClientCommand_C2S_GetKeyValue
        : ICommand
    {
        public void Excute(IMessage message)
        {
            object msg = message.Data;
        }
    }

    /// <summary>
    /// 获取用户键值对
    /// </summary>
    public class Command_S2C_GetKeyValue
        : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            ServerManager.Instance.DoneCallBack(MessageRegister.EnumMessageID.S2C_GetKeyValue, GetData(message));
        }

        /// <summary>
        /// 根据服务器消息生成发送给客户端的数据
        /// </summary>
        Data_S2C_GetKeyValue GetData(IMessage message)
        {
            // Expects a Message_S2C_GetKeyValue; any other message type makes msg null, and
            // reading Data throws.
            Message_S2C_GetKeyValue msg = message as Message_S2C_GetKeyValue;
            return msg.Data as Data_S2C_GetKeyValue;
        }
    }


    /// <summary>
    /// 获取用户键值对
    /// </summary>
    public class Data_C2S_GetKeyValue
        : IData
    {

    }

    /// <summary>
    /// 获取用户键值对
    /// </summary>
    public class Data_S2C_GetKeyValue
        : IData
    {
        /// <summary>
        /// Stays null until Init runs, so GetValueByKey called before Init throws.
        /// </summary>
        private Dictionary<string, string> Datas = null;

        /// <summary>
        /// A null list gives an empty dictionary. Otherwise each KV is added in order; for example,
        /// pairs (a,1) and (b,2) map a to 1 and b to 2. A repeated key makes Dictionary.Add throw
        /// ArgumentException, and a null key makes it throw ArgumentNullException.
        /// </summary>
        public void Init(List<KV> data)
        {
            if (data == null)
            {
                Datas = new Dictionary<string, string>();
                return;
            }
            else
            {
                Datas = new Dictionary<string, string>();

                for (int index = 0, length = data.Count; index < length; index++)
                {
                    Datas.Add(data[index].key, data[index].value);
                }
            }
        }

        /// <summary>
        /// Returns the stored value, or null when the key is absent. Callers cannot tell a missing
        /// key from a key stored with a null value.
        /// </summary>
        public string GetValueByKey(string key)
        {
            if (Datas.ContainsKey(key))
            {
                return Datas[key];
            }
            else
            {
                return null;
            }
        }
    }

    /// <summary>
    /// 获取键值对
    /// </summary>
    public class Message_C2S_GetKeyValue
        : MessageBase
    {
        /// <summary>
        /// Binds the request to C2S_GetKeyValue, flagged client-to-server and not a notification.
        /// </summary>
        public override int ID
        {
            get { return (int)MessageRegister.EnumMessageID.C2S_GetKeyValue; }
        }

        public override bool IsC2S
        {
            get { return true; }
        }

        public override bool IsNotify
        {
            get { return false; }
        }

        public Message_C2S_GetKeyValue(Data_C2S_GetKeyValue sourceData = null)
        {
            SetData(sourceData);
        }
    }

    /// <summary>
    /// 获取键值对
    /// </summary>
    public class Message_S2C_GetKeyValue
        : MessageBase
    {
        /// <summary>
        /// Binds the reply to S2C_GetKeyValue. The object-typed constructor parameter lets the
        /// network callback pass its Data_S2C_GetKeyValue.
        /// </summary>
        public override int ID
        {
            get { return (int)MessageRegister.EnumMessageID.S2C_GetKeyValue; }
        }

        public override bool IsC2S
        {
            get { return false; }
        }

        public override bool IsNotify
        {
            get { return false; }
        }

        public Message_S2C_GetKeyValue(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
