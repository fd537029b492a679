/*
 * Reply payload: isSuccess is true only for ERROR_OK, while getAll and mailList are copied from
 * the server response.
 */
using Assets.Scripts.GameServer.Interface;
using System.Collections.Generic;

namespace Assets.Scripts.GameServer.Content.MailGetAttachment
{
    public class Data_S2C_MailGetAttachment : IData
    {
        public bool isSuccess;
        public bool getAll;
        public List<int> mailList;
    }
}
