/*
 * Request payload carrying the one tool id that is copied into KitchenToolUpgradeRequest.toolId.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.KitchenToolUpgrade
{
    public class Data_C2S_KitchenToolUpgrade : IData
    {
        public int ToolId;
    }
}
