/*
 * Runs the mark-as-read request locally, in single or simulated-server mode, by reading the
 * message data as Data_C2S_MailMarkAsRead.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.MailMarkAsRead
{
    class ClientCommand_C2S_MailMarkAsRead : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_MailMarkAsRead msgData = message.Data as Data_C2S_MailMarkAsRead;
        }
    }
}
