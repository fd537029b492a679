/*
 * Turns a request to mark mail as read into a game-channel call, or hands it to
 * ClientCommand_C2S_MailMarkAsRead when the server manager runs in single mode or simulates the
 * server. The markAll flag and mail IDs go into a protobuf MailMarkAsReadMessage. The callback
 * turns the response into Data_S2C_MailMarkAsRead and posts it through ServerManager as
 * Message_S2C_MailMarkAsRead, which Command_S2C_MailMarkAsRead then hands on.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network;
using LorroVo.Network.Proto;
using ProtoBuf;
using UDCore.UD.Unity;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.GameServer.Content.MailMarkAsRead
{
    public class Command_C2S_MailMarkAsRead : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // The branch runs when IsSingleType is true, or when it is false and SimulateServer is
            // set; in either case no network request is made.
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_MailMarkAsRead clientCommand = new ClientCommand_C2S_MailMarkAsRead();
                clientCommand.Excute(message);

                return;
            }

            Data_C2S_MailMarkAsRead msgData = message.Data as Data_C2S_MailMarkAsRead;

            MailMarkAsReadMessage req = new MailMarkAsReadMessage();
            req.request = new MailMarkAsReadRequest();
            req.request.markAll = msgData.markAll;
            // mailList must not be null, since its Count is read even when markAll is true.
            for (int i = 0; i < msgData.mailList.Count; i++)
            {
                req.request.mailList.Add(msgData.mailList[i]);
            }

            NetworkManager.GameChannelCall(req,
                (IExtensible packet) =>
                {
                    MailMarkAsReadMessage msg = packet as MailMarkAsReadMessage;
                    Data_S2C_MailMarkAsRead data = new Data_S2C_MailMarkAsRead();
                    data.markAll = msg.response.markAll;
                    data.mailList = msg.response.mailList;
                    // Only ERROR_OK counts as success; markAll and mailList are copied from the
                    // response either way.
                    if (msg.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        Debug.LogError("标记邮件错误！" + msg.response.errorCode.ToString());
                        data.isSuccess = false;
                    }
                    else
                    {
                        data.isSuccess = true;
                    }

                    TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_MailMarkAsRead(data));
                });
        }
    }
}
