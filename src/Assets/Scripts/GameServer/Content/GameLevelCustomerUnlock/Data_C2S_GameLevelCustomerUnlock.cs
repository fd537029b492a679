/*
 * Request payload naming the chapter and the customer to unlock; both are copied straight into the
 * network request.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.GameLevelCustomerUnlock
{
    public class Data_C2S_GameLevelCustomerUnlock : IData
    {
        public int chapterId;
        public int customerId;

   		public Data_C2S_GameLevelCustomerUnlock()
        {
        }
    }
}
