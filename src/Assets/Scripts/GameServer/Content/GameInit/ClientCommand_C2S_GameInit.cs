/*
 * Handles the init request locally in single-type or simulated mode, and only casts the incoming
 * data.
 */
using UnityEngine;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.GameInit
{
    class ClientCommand_C2S_GameInit : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_GameInit recvData = message.Data as Data_C2S_GameInit;
        }
    }
}
