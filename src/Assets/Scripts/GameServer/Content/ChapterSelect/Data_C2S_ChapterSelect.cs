/*
 * Request payload for chapter selection, carrying the chapter ID that is sent to the server.
 */
namespace Assets.Scripts.GameServer.Content.ChapterSelect
{
    using Assets.Scripts.GameServer.Interface;

    public class Data_C2S_ChapterSelect : IData
    {
      
        public int ChapterId;
    }
}
