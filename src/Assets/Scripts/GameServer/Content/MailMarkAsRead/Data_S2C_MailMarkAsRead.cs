/*
 * Reply payload: isSuccess is true only for ERROR_OK, and markAll and mailList come from the
 * response.
 */
using Assets.Scripts.GameServer.Interface;
using System.Collections.Generic;

namespace Assets.Scripts.GameServer.Content.MailMarkAsRead
{
    public class Data_S2C_MailMarkAsRead : IData
    {
        public bool isSuccess;
        public bool markAll;
        public List<int> mailList;
    }
}
