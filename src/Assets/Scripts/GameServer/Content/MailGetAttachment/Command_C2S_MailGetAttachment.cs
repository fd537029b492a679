/*
 * Turns a request to collect mail attachments into a game-channel call, or hands it to
 * ClientCommand_C2S_MailGetAttachment when the server manager runs in single mode or simulates the
 * server. The request data is copied into a protobuf MailGetAttachmentMessage. The callback turns
 * the response into Data_S2C_MailGetAttachment and posts it through ServerManager as
 * Message_S2C_MailGetAttachment, which Command_S2C_MailGetAttachment then hands on.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network;
using LorroVo.Network.Proto;
using ProtoBuf;
using UDCore.UD.Unity;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.GameServer.Content.MailGetAttachment
{
    public class Command_C2S_MailGetAttachment : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // The branch runs when IsSingleType is true, or when it is false and SimulateServer is
            // set; in either case no network request is made.
            if (TSingle<ServerManager>.Instance.IsSingleType || (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer))
            {
                ClientCommand_C2S_MailGetAttachment clientCommand = new ClientCommand_C2S_MailGetAttachment();
                clientCommand.Excute(message);

                return;
            }

            Data_C2S_MailGetAttachment msgData = message.Data as Data_C2S_MailGetAttachment;

            MailGetAttachmentMessage req = new MailGetAttachmentMessage();
            req.request = new MailGetAttachmentRequest();
            req.request.getAll = msgData.getAll;
            // mailList must not be null, since its Count is read even when getAll is true.
            for (int i = 0; i < msgData.mailList.Count; i++)
            {
                req.request.mailList.Add(msgData.mailList[i]);
            }

            NetworkManager.GameChannelCall(req,
                (IExtensible packet) =>
                {
                    MailGetAttachmentMessage msg = packet as MailGetAttachmentMessage;
                    Data_S2C_MailGetAttachment data = new Data_S2C_MailGetAttachment();
                    data.getAll = msg.response.getAll;
                    data.mailList = msg.response.mailList;
                    // Only ERROR_OK counts as success; getAll and mailList are copied from the
                    // response either way.
                    if (msg.response.errorCode != ErrorCode.ERROR_OK)
                    {
                        Debug.LogError("领取邮件奖励错误！" + msg.response.errorCode.ToString());
                        data.isSuccess = false;
                    }
                    else
                    {
                        data.isSuccess = true;
                    }

                    TSingle<ServerManager>.Instance.SendMessage(new Message_S2C_MailGetAttachment(data));
                });
        }
    }
}
