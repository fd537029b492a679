/*
 * Request payload for unlocking a chapter, holding the ID of the chapter to unlock.
 */
namespace Assets.Scripts.GameServer.Content.ChapterUnlock
{
    using Assets.Scripts.GameServer.Interface;

    public class Data_C2S_ChapterUnlock : IData
    {
      
        public int UnlockChapterID;
    }
}
