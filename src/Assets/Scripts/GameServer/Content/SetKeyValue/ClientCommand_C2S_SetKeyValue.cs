/*
 * Runs a set-key-value request locally instead of calling the server. It reads the message payload
 * as Data_C2S_SetKeyValue; the as cast yields null for any other payload type.
 */
using UDCore.UD;
using UDCore.UD.Single;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameStart;

namespace Assets.Scripts.GameServer.Content.SetKeyValue
{
    internal class ClientCommand_C2S_SetKeyValue : ICommand
    {
        public void Excute(IMessage message)
        {
            Data_C2S_SetKeyValue quest = message.Data as Data_C2S_SetKeyValue;
        }
    }
}
