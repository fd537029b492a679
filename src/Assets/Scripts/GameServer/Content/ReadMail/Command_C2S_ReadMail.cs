/*
 * Handles read-mail requests only through ClientCommand_C2S_ReadMail. DoExcute has no network
 * branch.
 */
using Assets.Scripts.GameServer.Base;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.ReadMail
{
    /// <summary>
    /// 读取邮件
    /// </summary>
    public class Command_C2S_ReadMail : CommandBase
    {
        protected override void DoExcute(IMessage message)
        {
            if (ServerManager.Instance.IsSingleType || (!ServerManager.Instance.IsSingleType && SimulateServer))
            {
                var commad = new ClientCommand_C2S_ReadMail();
                commad.Excute(message);
            }
        }

        /// <summary>
        /// Fixed at true, so the DoExcute condition holds in every mode and the local handler
        /// always receives the message.
        /// </summary>
        protected override bool SimulateServer => true;
    }

    /// <summary>
    /// Local handler that reads the payload as Data_C2S_ReadMail.
    /// </summary>
    internal class ClientCommand_C2S_ReadMail : ICommand
    {
        public void Excute(IMessage message)
        {
            var data = message.Data as Data_C2S_ReadMail;

        }
    }
}
