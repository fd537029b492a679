/*
 * Result data with no fields, passed as it is to DoneCallBack.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.DungeonMap {
    public class Data_S2C_DungeonMap:IData{
    

        public Data_S2C_DungeonMap()
        {

        }
    }
}
