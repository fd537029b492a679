/*
 * Routes a mail delete request. When IsSingleType or SimulateServer holds,
 * ClientCommand_C2S_MailDelete runs with the same message. Otherwise the payload is read as
 * Data_C2S_MailDelete inside this method.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UDCore.UD.Single;
using LorroVo.Network;

namespace Assets.Scripts.GameServer.Content.MailDelete
{
    public class Command_C2S_MailDelete : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            // Reduces to IsSingleType || SimulateServer; both must be false for the else branch.
            if (TSingle<ServerManager>.Instance.IsSingleType ||
                (!TSingle<ServerManager>.Instance.IsSingleType && SimulateServer)
                )
            {
                ClientCommand_C2S_MailDelete clientCommand = new ClientCommand_C2S_MailDelete();
                clientCommand.Excute(message);
            }
            else
            {
                Data_C2S_MailDelete data = message.Data as Data_C2S_MailDelete;
            }
        }
    }

    class ClientCommand_C2S_MailDelete : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_MailDelete data = message.Data as Data_C2S_MailDelete;
        }
    }
}
