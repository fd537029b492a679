/*
 * Local single-mode handler for the GM command; Excute only casts the message payload to IData and
 * returns.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.GMMessage
{
    /// <summary>
    /// 客户端单机模式
    /// </summary>
    class ClientCommand_C2S_GMMessage : ICommand
    {
        public void Excute(IMessage message)
        {
            IData sourceData = (IData)message.Data;
        }
    }
}
