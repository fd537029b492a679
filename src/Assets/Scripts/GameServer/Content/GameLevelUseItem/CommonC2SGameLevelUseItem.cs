/*
 * Sends the items used during a level to the game server and turns the reply into
 * Data_S2C_GameLevelUseItem. In online mode, Command_C2S_GameLevelUseItem fills a
 * GameLevelUseItemRequest from Data_C2S_GameLevelUseItem and calls NetworkManager.GameChannelCall.
 * Its callback builds the S2C data from either the error code or the response, wraps it in
 * Message_S2C_GameLevelUseItem and posts it through ServerManager.SendMessage.
 * Command_S2C_GameLevelUseItem receives that message and forwards its data to DoneCallBack under
 * S2C_GameLevelUseItem. The two Message classes bind each direction to its EnumMessageID entry.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using LorroVo.Network;
using LorroVo.Network.Proto;
using Assets.Scripts.GameServer.MessageRegister;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.GameServer.Content.GameLevelUseItem
{
    /// <summary>
    /// 关卡中使用道具
    /// </summary>
    public class Command_C2S_GameLevelUseItem
        : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // Equivalent to IsSingleType or SimulateServer: single mode, or online mode with
            // simulation, runs the local client command instead of the network request.
            if (ServerManager.Instance.IsSingleType || (!ServerManager.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_GameLevelUseItem cmd = new ClientCommand_C2S_GameLevelUseItem();
                cmd.Excute(message);
            }
            else
            {
                // message.Data must be a Data_C2S_GameLevelUseItem whose usedItems is not null,
                // because the foreach below would throw on a null list.
                Data_C2S_GameLevelUseItem msg = message.Data as Data_C2S_GameLevelUseItem;

                GameLevelUseItemMessage netPacket = new GameLevelUseItemMessage();

                netPacket.request = new GameLevelUseItemRequest();

                netPacket.request.levelId = msg.levelId;
                netPacket.request.taskId = msg.taskId;
                netPacket.request.defeat = msg.defeat;

                // Each ItemInfo from the caller is added to the request list as the same object,
                // after levelId, taskId and defeat have been set.
                foreach (ItemInfo info in msg.usedItems)
                {
                    netPacket.request.usedItems.Add(info);
                }

                NetworkManager.GameChannelCall(netPacket, (ProtoBuf.IExtensible packet) => {
                    var result_packet = packet as GameLevelUseItemMessage;

                    // On failure, the error code's enum name goes into the S2C data and is also
                    // logged as an error. On success, the full response is wrapped. Either way one
                    // Message_S2C_GameLevelUseItem is sent.
                    if (result_packet.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        Data_S2C_GameLevelUseItem data = new Data_S2C_GameLevelUseItem(result_packet.response.errorCode.ToString());
                        ServerManager.Instance.SendMessage(new Message_S2C_GameLevelUseItem(data));
                        Debug.LogError("物件购买失败！错误代码：" + result_packet.response.errorCode.ToString());
                    }
                    else
                    {
                        Data_S2C_GameLevelUseItem data = new Data_S2C_GameLevelUseItem(result_packet.response);
                        ServerManager.Instance.SendMessage(new Message_S2C_GameLevelUseItem(data));
                        Debug.Log("关卡内使用道具成功！");
                    }
                });
            }
        }
    }

    internal class ClientCommand_C2S_GameLevelUseItem
        : ICommand
    {
        public void Excute(IMessage message)
        {
            object msg = message.Data;
        }
    }

    /// <summary>
    /// 关卡中使用道具
    /// </summary>
    public class Command_S2C_GameLevelUseItem
        : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // GetData expects a Message_S2C_GameLevelUseItem; any other message type leaves msg
            // null, and reading Data throws.
            ServerManager.Instance.DoneCallBack(MessageRegister.EnumMessageID.S2C_GameLevelUseItem, GetData(message));
        }

        Data_S2C_GameLevelUseItem GetData(IMessage message)
        {
            Message_S2C_GameLevelUseItem msg = message as Message_S2C_GameLevelUseItem;
            return msg.Data as Data_S2C_GameLevelUseItem;
        }
    }

    /// <summary>
    /// 关卡中使用道具
    /// </summary>
    public class Data_C2S_GameLevelUseItem
        : IData
    {
        public string levelId;
        public int taskId;
        public bool defeat;
        public List<ItemInfo>usedItems;
    }

    /// <summary>
    /// 关卡中使用道具
    /// </summary>
    public class Data_S2C_GameLevelUseItem
        : IData
    {
        /// <summary>
        /// Holds the error code text from the error constructor. The success constructor and the
        /// field initializer both leave it as string.Empty.
        /// </summary>
        public string ErrorCode
        {
            get
            {
                return mErrorCode;
            }
        }

        public string LevelId
        {
            get
            {
                return mLevelId;
            }
        }

        public int TaskId
        {
            get
            {
                return mTaskId;
            }
        }

        public List<ItemInfo> UsedItems
        {
            get
            {
                return mUsedItems;
            }
        }


        public bool Defeat
        {
            get
            {
                return defeat;
            }
        }

        private string mLevelId;
        private int mTaskId;
        /// <summary>
        /// Initialised here so that an instance built by the error constructor exposes an empty
        /// list rather than null.
        /// </summary>
        private List<ItemInfo> mUsedItems = new List<ItemInfo>();
        private bool defeat;
        private string mErrorCode = string.Empty;

        /// <summary>
        /// Copies levelId and taskId, resets the error text, and rebuilds the item list from new
        /// ItemInfo objects that carry only tid and count. For example, a response listing two
        /// items yields two fresh entries in the same order, independent of the response objects.
        /// </summary>
        public Data_S2C_GameLevelUseItem(GameLevelUseItemResponse response)
        {
            mLevelId = response.levelId;
            mTaskId = response.taskId;

            mErrorCode = string.Empty;
            mUsedItems.Clear();
            foreach (ItemInfo item in response.usedItems)
            {
                ItemInfo info = new ItemInfo();
                info.tid = item.tid;
                info.count = item.count;

                mUsedItems.Add(info);
            }
        }

        /// <summary>
        /// Sets only the error text, so LevelId stays null, TaskId stays 0 and UsedItems stays an
        /// empty list.
        /// </summary>
        public Data_S2C_GameLevelUseItem(string error)
        {
            mErrorCode = error;
        }
    }

    /// <summary>
    /// 关卡中使用道具
    /// </summary>
    public class Message_C2S_GameLevelUseItem
        : MessageBase
    {
        /// <summary>
        /// Binds this client-to-server message to C2S_GameLevelUseItem. IsC2S true marks the
        /// direction, and IsNotify false marks it as not a notification.
        /// </summary>
        public override int ID
        {
            get { return (int)MessageRegister.EnumMessageID.C2S_GameLevelUseItem; }
        }

        public override bool IsC2S
        {
            get { return true; }
        }

        public override bool IsNotify
        {
            get { return false; }
        }

        /// <summary>
        /// sourceData defaults to null and is passed unchanged to SetData.
        /// </summary>
        public Message_C2S_GameLevelUseItem(Data_C2S_GameLevelUseItem sourceData = null)
        {
            SetData(sourceData);
        }
    }

    /// <summary>
    /// 关卡中使用道具
    /// </summary>
    public class Message_S2C_GameLevelUseItem
        : MessageBase
    {
        public override int ID
        {
            get { return (int)MessageRegister.EnumMessageID.S2C_GameLevelUseItem; }
        }

        public override bool IsC2S
        {
            get { return false; }
        }

        public override bool IsNotify
        {
            get { return false; }
        }

        /// <summary>
        /// The payload is typed as object, so the callback above can hand in the
        /// Data_S2C_GameLevelUseItem it builds.
        /// </summary>
        public Message_S2C_GameLevelUseItem(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
