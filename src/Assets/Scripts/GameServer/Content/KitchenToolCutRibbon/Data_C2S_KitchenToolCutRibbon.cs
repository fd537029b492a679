/*
 * Request payload holding a type value and ToolIds. ToolIds starts empty, so ids can be added to
 * it directly.
 */
using System.Collections.Generic;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.KitchenToolCutRibbon
{
    public class Data_C2S_KitchenToolCutRibbon : IData
    {
        public int type;
        public List<int> ToolIds = new List<int>();
    }
}
