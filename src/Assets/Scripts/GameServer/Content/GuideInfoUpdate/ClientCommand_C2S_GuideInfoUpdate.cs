/*
 * Local single-mode handler for a guide update; Excute only casts the payload to IData and leaves
 * guide data untouched.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.GuideInfoUpdate
{
    /// <summary>
    /// 客户端单机模式
    /// </summary>
    class ClientCommand_C2S_GuideInfoUpdate : ICommand
    {
        public void Excute(IMessage message)
        {
            IData sourceData = (IData)message.Data;
        }
    }
}
