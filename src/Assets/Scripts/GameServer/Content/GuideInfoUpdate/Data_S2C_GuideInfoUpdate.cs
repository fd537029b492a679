/*
 * Guide update reply payload holding a guide id and step.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.GuideInfoUpdate
{
    public class Data_S2C_GuideInfoUpdate : IData
    {
        public int guideId;
        public int step;
    }
}
