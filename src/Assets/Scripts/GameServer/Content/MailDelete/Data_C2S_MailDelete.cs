/*
 * Mail delete request holding a deleteAll flag and a mailList of ids that stays null until
 * assigned.
 */
using System.Collections.Generic;
using Assets.Scripts.GameServer.Interface;

namespace Assets.Scripts.GameServer.Content.MailDelete
{
    public class Data_C2S_MailDelete : IData
    {
        public bool deleteAll;

        public List<int> mailList;
    }
}
