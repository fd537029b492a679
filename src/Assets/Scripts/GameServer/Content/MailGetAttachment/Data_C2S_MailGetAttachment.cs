/*
 * Request payload whose getAll flag and mail IDs are copied one by one into the protobuf request.
 */
using Assets.Scripts.GameServer.Interface;
using System.Collections.Generic;

namespace Assets.Scripts.GameServer.Content.MailGetAttachment
{
    public class Data_C2S_MailGetAttachment : IData
    {
        public bool getAll;
        public List<int> mailList;
    }
}
