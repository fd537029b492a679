/*
 * Runs the attachment-collect request locally, in single or simulated-server mode, by reading the
 * message data as Data_C2S_MailGetAttachment.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.MailGetAttachment
{
    class ClientCommand_C2S_MailGetAttachment : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_MailGetAttachment msgData = message.Data as Data_C2S_MailGetAttachment;
        }
    }
}
