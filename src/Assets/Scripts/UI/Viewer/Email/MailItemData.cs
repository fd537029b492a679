/*
 * Wraps one server MailInfo. Its getters still return a value when the data is null, and its
 * actions report back to the server. ReadMail and GetAwardAlready update local status and may call
 * Delete. Delete sends at most one delete request per instance, because of the mIsDelete flag.
 * CompareTo sets the list order: unclaimed mail first, then mail with rewards, then unread mail.
 */
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.DelMailList;
using Assets.Scripts.GameServer.Content.GetMailAward;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.Utils;
using System;
using System.Collections.Generic;
using LorroVo.Network.Proto;
using UDCore;

namespace Assets.Scripts.UI.Viewer.Email
{
    public class MailItemData : UIData, IComparable<MailItemData>
    {
		public MailItemData()
		{
			// An empty MailInfo makes the getters return its defaults instead of the null
			// fallbacks.
			mData = new MailInfo();
		}

		public MailItemData(MailInfo data)
		{
			mData = data;
		}

        private MailInfo mData;

		private bool mIsDelete = false;

		public string title
		{
			get
            {
                if (mData != null)
                {
                    return mData.subject;
                }
                return "";
			}
		}

		public string content
		{
			get
			{
                if (mData != null)
                {
                    return mData.content;
                }
                return "";
			}
		}

		public int ConfigId
		{
			get
            {
				if (mData != null)
				{
                    return mData.tid;
				}
                return 0;
			}
		}

		public int createTime
		{
			get
            {
                if (mData != null)
                {
                    return mData.createTime;
                }
                return 0;
			}
		}

		public int leftTime
		{
			get
            {
                if (mData != null)
                {
                    // This is in seconds: expiry 1000 and server time 400 give 600. It goes
                    // negative once the mail has expired.
                    return mData.expireTime - Util.GetCurServerTime;
                }
                return 0;
			}
		}

		public bool IsRewardGot
		{
			get
            {
                if (mData != null)
                {
                    // Any positive attachmentStatus counts as claimed.
                    if(mData.attachmentStatus > 0)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
			}
			set
			{
				// true is written as 1 and false as 0.
				mData.attachmentStatus = Convert.ToInt32(value);
			}
		}

		public bool isRead
		{
			get
			{
                if (mData != null)
                {
                    if (mData.status > 0)
                    {
                        return true;
                    }
                    
                    return false;
                }
                // Null data counts as read, so it never shows as unread.
                return true;
			}
			set
			{
				mData.status = Convert.ToInt32(value);
			}
		}

		public int uid
		{
			get
			{
				if (mData != null)
				{
                    return mData.uid;
				}
                return 0;
			}
		}

		public int fromType
		{
			get
			{
                if (mData != null)
                {
                    return mData.type;
                }
                return 0;
			}
		}

		public int senderId
		{
			get
			{
                if (mData != null)
                {
                    return mData.sender;
                }
                // With no data the sender falls back to 1, which MailItemView turns into
                // "headicon_1".
                return 1;
			}
		}

		public bool HaveAward
		{
			get
            {
                if (mData != null && mData.attachedItems.Count > 0)
                {
                    return true;
                }
                return false;
			}
		}

		public List<ItemInfo> Rewards
		{
			get
			{
				List<ItemInfo> items = null;
			    if (mData !=null)
			    {

			        items = mData.attachedItems;

			    }
			    // This never returns null; missing data or a missing list gives an empty list, so
			    // callers can read Count directly.
			    if (items == null)
			    {
			        items = new List<ItemInfo>();
			    }
                return items;
			}
		}

		/// <summary>
		/// Reading always marks the mail read. It is deleted only if it has no rewards or its
		/// reward is already claimed; a mail with an unclaimed reward stays.
		/// </summary>
		public void ReadMail()
		{
			isRead = true;

			if (!HaveAward)
			{
				Delete();
			}
			else if (IsRewardGot)
			{
                Delete();
			}

		}


        /// <summary>
        /// If the reward is unclaimed, this sends GetMailAward with the uid as a string and sets
        /// attachmentStatus to 1 locally. It then deletes the mail in every case.
        /// </summary>
        public void GetAwardAlready(bool doAward=true)
		{
			if (!IsRewardGot)
			{
				Data_C2S_GetMailAward tmpData = new Data_C2S_GetMailAward();
				tmpData.mailID = mData.uid.ToString();
				ServerManager.Instance.SendMessage(new Message_C2S_GetMailAward(tmpData));
				mData.attachmentStatus = 1;
			}
            Delete();
		}

		/// <summary>
		/// A delete request with this one uid is sent, and the flag stops any repeat.
		/// </summary>
		private void Delete()
		{
			if (!mIsDelete)
			{
				List<string> list = new List<string>();
                list.Add(mData.uid.ToString());
				Data_C2S_DelMailList tmpData = new Data_C2S_DelMailList();

				tmpData.DelMailList = list.ToArray();
				ServerManager.Instance.SendMessage(new Message_C2S_DelMailList(tmpData));
				mIsDelete = true;
			}
		}

		/// <summary>
		/// ReadMail deletes only mails with nothing left to claim. GetAwardAlready then claims any
		/// reward, and the delete flag keeps it to one delete request.
		/// </summary>
		public void DoAll()
		{
			ReadMail();
			GetAwardAlready(false);
		}

		/// <summary>
		/// Returns -1 when this mail should come first. Keys in order: unclaimed before claimed,
		/// then with rewards before without, then unread before read. The first key checks only
		/// IsRewardGot, so a mail with no rewards and status 0 sorts with the unclaimed ones.
		/// Example: this one unclaimed, the other claimed, gives -1.
		/// </summary>
		public int CompareTo(MailItemData other)
		{
			if (!IsRewardGot)
			{
                if(other.IsRewardGot)
				{
					return -1;
				}
			}
			else if (!other.IsRewardGot)
			{
				return 1;
			}

            if (Rewards.Count > 0)
            {
                if (other.Rewards.Count <= 0)
                {
                    return -1;
                }
            }
            else if(other.Rewards.Count > 0)
            {
                return 1;
            }

            if (!isRead)
            {
                if (other.isRead)
                {
                    return -1;
                }
            }
            else if (!other.isRead)
            {
                return 1;
            }
			
			return 0;
		}
	}
}
