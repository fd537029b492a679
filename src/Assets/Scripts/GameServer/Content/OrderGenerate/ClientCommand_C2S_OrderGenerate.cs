/*
 * Runs the order-generate request locally, in single or simulated-server mode, by reading the
 * message data as Data_C2S_OrderGenerate.
 */
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Unity;
using UDCore.UD.Single;

namespace Assets.Scripts.GameServer.Content.OrderGenerate
{
    class ClientCommand_C2S_OrderGenerate : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_OrderGenerate msgData = message.Data as Data_C2S_OrderGenerate;
        }
    }
}
