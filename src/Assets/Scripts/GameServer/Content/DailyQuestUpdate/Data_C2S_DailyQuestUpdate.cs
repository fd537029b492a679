/*
 * Request data with no fields; the update request goes out without parameters.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.DailyQuestUpdate {
    public class Data_C2S_DailyQuestUpdate:IData 
    {
        public Data_C2S_DailyQuestUpdate()
        {

        }
    }
}
