/*
 * Describes one finished story: its ID, whether it was skipped, and how long it stayed on screen.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.StoryFinish
{
    public class Data_C2S_StoryFinish : IData
    {
        public int storyId; // 观看的剧情ID
        public bool skip; // 是否跳过了这个剧情
        public int staySeconds; // 在这个剧情停留的时间（单位：秒）
    }
}
