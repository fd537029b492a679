using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Network.UserData
{
    /// <summary>
    /// The player's mails as the server sends them. The mail screen wraps these same MailInfo
    /// objects and marks them read or claimed in place.
    /// </summary>
    public class DataMailInfo : IDataBranch
    {
        private List<MailInfo> mMailInfos = new List<MailInfo>();

        public List<MailInfo> mailInfos
        {
            get
            {
                return mMailInfos;
            }
        }

        public void Init(Data_S2C_GameInit data)
        {
            mMailInfos.Clear();
            mMailInfos.AddRange(data.ResponseData.mailData);
        }

        public void UpdateData(LogEntry entry)
        {
            if (entry.Type == LogType.LT_MailChanged && entry.MailChanged != null)
            {
                MailInfo mail = entry.MailChanged.mailInfo;
                if (mail == null)
                {
                    return;
                }

                int index = mMailInfos.FindIndex(m => m.uid == mail.uid);
                if (entry.MailChanged.isRemove)
                {
                    if (index >= 0)
                    {
                        mMailInfos.RemoveAt(index);
                    }
                }
                else if (index >= 0)
                {
                    mMailInfos[index] = mail;
                }
                else
                {
                    mMailInfos.Add(mail);
                }

                // Lets the mail badge (TipPointMail) check CheckNewMail again.
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointEmail, true));
            }
        }

        /// <summary>
        /// True when a mail is unread or still holds an unclaimed attachment. Read and claimed
        /// follow MailItemData: status > 0 is read, attachmentStatus > 0 is claimed.
        /// </summary>
        public bool CheckNewMail()
        {
            foreach (MailInfo mail in mMailInfos)
            {
                if (mail.status <= 0)
                {
                    return true;
                }
                if (mail.attachedItems.Count > 0 && mail.attachmentStatus <= 0)
                {
                    return true;
                }
            }
            return false;
        }

        public void Dispose()
        {
            mMailInfos.Clear();
        }
    }
}
