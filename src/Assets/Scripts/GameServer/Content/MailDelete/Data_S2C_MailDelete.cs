/*
 * Mail delete result holding a success flag, the deleteAll flag, and a mailList that stays null
 * until assigned.
 */
using System.Collections.Generic;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.MailDelete
{
    public class Data_S2C_MailDelete : IData
    {
        public bool isSuccess;

        public bool deleteAll;

        public List<int> mailList;
    }
}
