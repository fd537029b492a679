/*
 * Carries the mail list reply from the server to listeners and converts it into UI mail items.
 * Command_S2C_GetMailList pulls Data_S2C_GetMailList out of a Message_S2C_GetMailList and passes
 * it to DoneCallBack under S2C_GetMailList. The data holds the raw MailInfo array and exposes it
 * as MailItemData objects. The request side is an empty data class and its message bound to
 * C2S_GetMailList.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Single;
using Assets.Scripts.GameServer.Content;
using Assets.Scripts.GameServer;
using Assets.Scripts.UI.Viewer.Email;
using System.Collections.Generic;

namespace Assets.Scripts.GameServer.Content.GetMailList
{
    public class Command_S2C_GetMailList
        : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            ServerManager.Instance.DoneCallBack(MessageRegister.EnumMessageID.S2C_GetMailList, GetData(message));
        }

        Data_S2C_GetMailList GetData(IMessage message)
        {
            Message_S2C_GetMailList msg = message as Message_S2C_GetMailList;
            // Returns null instead of throwing when the message is not a Message_S2C_GetMailList.
            return msg != null ? msg.Data as Data_S2C_GetMailList : null;
        }
    }

    public class Data_C2S_GetMailList
        : IData
    {
    }

    public class Data_S2C_GetMailList
        : IData
    {
        /// <summary>
        /// Builds a new list on every read, so a caller should keep the result rather than read it
        /// repeatedly. Null ServerDatas gives null, and an empty array gives an empty list. Three
        /// MailInfo entries give three MailItemData objects in the same order.
        /// </summary>
        public List<MailItemData> TargetData
        {
            get
            {
                if (ServerDatas == null) return null;
                else
                {
                    List<MailItemData> tempTargetDatas = new List<MailItemData>();
                    for (int i = 0, length = ServerDatas.Length;i<length; i++)
                    {
                        tempTargetDatas.Add(new MailItemData(ServerDatas[i]));
                    }
                    return tempTargetDatas;
                }
            }
        }

        /// <summary>
        /// LorroVo 消息结构 
        /// </summary>
        public LorroVo.Network.Proto.MailInfo[] ServerDatas;
    }

    public class Message_C2S_GetMailList
        : MessageBase
    {
        public override int ID
        {
            get { return (int)MessageRegister.EnumMessageID.C2S_GetMailList; }
        }

        public override bool IsC2S
        {
            get { return true; }
        }

        public override bool IsNotify
        {
            get { return false; }
        }

        public Message_C2S_GetMailList(Data_C2S_GetMailList sourceData = null)
        {
            SetData(sourceData);
        }
    }

    public class Message_S2C_GetMailList
        : MessageBase
    {
        /// <summary>
        /// Binds the reply to S2C_GetMailList, flagged server-to-client and not a notification.
        /// </summary>
        public override int ID
        {
            get { return (int)MessageRegister.EnumMessageID.S2C_GetMailList; }
        }

        public override bool IsC2S
        {
            get { return false; }
        }

        public override bool IsNotify
        {
            get { return false; }
        }

        public Message_S2C_GetMailList(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
}
