/*
 * Request payload for TakeInfinityHP, carrying a single energyId.
 */
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.TakeInfinityHP
{
    public class Data_C2S_TakeInfinityHP : IData
    {
        public int energyId;
    }
}
