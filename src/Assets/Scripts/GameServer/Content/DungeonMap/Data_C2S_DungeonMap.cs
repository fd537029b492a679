/*
 * Request data with no fields for the dungeon map message.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.DungeonMap {
    public class Data_C2S_DungeonMap:IData 
    {
        public Data_C2S_DungeonMap()
        {

        }
    }
}
