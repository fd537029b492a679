/*
 * Purchase request that holds the shop ID as text and the object ID.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.BuyBuilding
{
    public class Data_C2S_BuyBuilding : IData
    {
        public string sceneName;
        public int objID;
    }
}
