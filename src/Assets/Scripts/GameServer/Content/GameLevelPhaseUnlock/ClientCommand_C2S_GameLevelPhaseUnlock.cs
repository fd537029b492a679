/*
 * Handles the phase unlock request locally in single-type or simulated mode, and only casts the
 * chapter and phase data.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.GameLevelPhaseUnlock
{
    class ClientCommand_C2S_GameLevelPhaseUnlock : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_GameLevelPhaseUnlock recvData = message.Data as Data_C2S_GameLevelPhaseUnlock;

        }
    }
}
