/*
 * Standalone handler for a chapter-unlock request: it reads the message's data as
 * Data_C2S_ChapterUnlock and sends no reply message.
 */
namespace Assets.Scripts.GameServer.Content.ChapterUnlock
{
    using Assets.Scripts.GameServer.Interface;

    internal class ClientCommand_C2S_ChapterUnlock : ICommand
    {
        public void Excute(IMessage message)
        {
            //走这里代表单机版，全部客户端处理
            Data_C2S_ChapterUnlock data = message.Data as Data_C2S_ChapterUnlock;
        }
    }
}
