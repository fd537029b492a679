/*
 * Result data with no fields, passed as it is to DoneCallBack.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.DailyQuestUpdate {
    public class Data_S2C_DailyQuestUpdate:IData{
    

        public Data_S2C_DailyQuestUpdate()
        {

        }
    }
}
