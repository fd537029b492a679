/*
 * Customer unlock result: the chapter and customer IDs sent back by the server, plus whether the
 * server reported ERROR_OK.
 */
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.GameLevelCustomerUnlock
{
    public class Data_S2C_GameLevelCustomerUnlock : IData
    {
        public bool isSuccess;
        public int chapterId;
        public int customerId;

   		public Data_S2C_GameLevelCustomerUnlock()
        {
        }
    }
}
