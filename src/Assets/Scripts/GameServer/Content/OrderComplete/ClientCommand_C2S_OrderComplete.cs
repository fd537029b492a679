/*
 * Runs the order-complete request locally, in single or simulated-server mode, by reading the
 * message data as Data_C2S_OrderComplete.
 */
using Assets.Scripts.GameServer.Interface;
using UDCore.UD.Unity;
using UDCore.UD.Single;
using UnityEngine.UI;

namespace Assets.Scripts.GameServer.Content.OrderComplete
{
    class ClientCommand_C2S_OrderComplete : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_OrderComplete msgData = message.Data as Data_C2S_OrderComplete;

        }
    }
}
