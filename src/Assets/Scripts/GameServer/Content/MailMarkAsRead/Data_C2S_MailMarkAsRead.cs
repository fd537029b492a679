/*
 * Request payload whose markAll flag and mail IDs are copied one by one into the protobuf request.
 */
using Assets.Scripts.GameServer.Interface;
using System.Collections.Generic;

namespace Assets.Scripts.GameServer.Content.MailMarkAsRead
{
    public class Data_C2S_MailMarkAsRead : IData
    {
        public bool markAll;
        public List<int> mailList;
    }
}
