/*
 * Guide progress sent to the server: guide id, step and task id.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.GuideInfoUpdate
{
    public class Data_C2S_GuideInfoUpdate : IData
    {
        public int guideId;
        public int step;
        public int taskID;
    }
}
