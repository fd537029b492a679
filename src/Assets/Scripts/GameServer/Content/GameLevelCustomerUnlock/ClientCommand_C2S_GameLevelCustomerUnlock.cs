/*
 * Handles the customer unlock request locally in single-type or simulated mode, and only casts the
 * chapter and customer data.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.GameLevelCustomerUnlock
{
    class ClientCommand_C2S_GameLevelCustomerUnlock : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_GameLevelCustomerUnlock recvData = message.Data as Data_C2S_GameLevelCustomerUnlock;
        }
    }
}
