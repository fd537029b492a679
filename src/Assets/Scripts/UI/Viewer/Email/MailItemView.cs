/*
 * Shows one row of the mail list. refresh fills the title and summary by fromType, picks a state
 * sprite from the award, read and claimed flags, formats the time left and loads the sender's head
 * icon. OnGoDetail sends a mark-as-read request for this mail. On success it stores the row's face
 * sprite in the parent panel and dispatches Mail_LookDetail, which EmailPanelViewer passes to
 * MailDetailView.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.Event;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.MailMarkAsRead;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.Utils;
using System.Collections.Generic;
using UDCore;
using Assets.Scripts.FrameWork.Managers;
namespace Assets.Scripts.UI.Viewer.Email
{
    public class MailItemView : UIView
    {
        private MailItemData mDatas;

        public int mailId;

        public  Text Title;

        public Text AwardStatus;

		public Image faceIcon;

		public EmailPanelViewer parentUI;
        public Text timeLeft;

        public Image state;
        public Sprite mailReadSpr;
		public Sprite mailUnReadSpr;

		public Sprite rewardReadSpr;
        public Sprite rewardUnReadSpr;

        public override void init(UIView parent)
        {
        }

        public void refresh(MailItemData data)
        {
			mDatas = data;
			if (mDatas != null)
            {
                switch(mDatas.fromType)
				{
					case 0:
						Title.text = mDatas.title;
						// The mail body doubles as the row's summary line.
						AwardStatus.text = mDatas.content;
						break;
					case 1:
						// If the config row is missing, an error is logged and the row keeps its
						// previous text.
						if (Class_mail.Data.ContainsKey(mDatas.ConfigId.ToString()))
						{
							Class_mail tCfg = Class_mail.Data[mDatas.ConfigId.ToString()];
							if(tCfg != null)
							{
								Title.text = LanguageManager.Instance.GetLanguageStr(tCfg.mail_title);
								AwardStatus.text = LanguageManager.Instance.GetLanguageStr(tCfg.mail_text);
							}
						}
						else
						{
							Debug.LogError("邮件表里不存在："+ mDatas.ConfigId);
						}
						break;
				}

                // With rewards: unread shows rewardUnReadSpr, read but unclaimed shows
                // rewardReadSpr, and read and claimed shows mailReadSpr. Without rewards it is
                // mailReadSpr or mailUnReadSpr.
                if (mDatas.HaveAward)
                {
                    //has award
                    if (mDatas.isRead)
                    {
                        if (!mDatas.IsRewardGot)
                        {
                            state.sprite = rewardReadSpr;
                        }
                        else
                        {
                            state.sprite = mailReadSpr;
                        }
                    }
                    else
                    {
                        state.sprite = rewardUnReadSpr;
                    }
                    
                }
                else
                {
                    if (mDatas.isRead)
                    {
                         state.sprite = mailReadSpr;
                    }
                    else{
						state.sprite = mailUnReadSpr;
					}
                }
                ReSetTimeLeft(data.leftTime);

	            // The sprite name comes from senderId, so sender 3 loads "headicon_3" into the
	            // EmailView pool. A null result keeps the previous icon.
	            Sprite tsp = PoolManager.Instance.Spawn("headicon_"+data.senderId, PanelViewName.EmailView, typeof(Sprite), false) as Sprite;
	            if (tsp != null)
		            faceIcon.sprite = tsp;

            }
        }

        /// <summary>
        /// The time is in seconds. Zero or less, or under one hour, shows mail_notice. Under a day
        /// shows whole hours, so 7200 gives 2 plus mail_hour. Otherwise whole days go into
        /// mail_timeleft inside angle brackets, so 90000 gives 1.
        /// </summary>
        private void ReSetTimeLeft(int leftTime)
        {
            
			if (leftTime <= 0)
			{
				timeLeft.text = LanguageManager.Instance.GetLanguageStr("mail_notice");
				return;
			}
			int num = leftTime / 86400;
			if (num == 0)
			{
				int num3 = leftTime / 3600;
                if(num3>0)
				    timeLeft.text = num3 + LanguageManager.Instance.GetLanguageStr("mail_hour");
                else
                    timeLeft.text = LanguageManager.Instance.GetLanguageStr("mail_notice");
			}
			else
			{
				timeLeft.text = "<" + string.Format(LanguageManager.Instance.GetLanguageStr("mail_timeleft"),num) + ">";;
			}
		}

        #region 点击查看
        public void OnGoDetail()
		{
			EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

			// A callback is registered on each click and removed when the reply arrives.
			ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_MailMarkAsRead, OnS2C_MailMarkAsRead);

			Data_C2S_MailMarkAsRead tmpData = new Data_C2S_MailMarkAsRead();
			tmpData.markAll = false;
            var tmplists = new List<int>();
            tmplists.Add(mDatas.uid);
			tmpData.mailList = tmplists;
			ServerManager.Instance.SendMessage(new Message_C2S_MailMarkAsRead(tmpData));

		}

		void OnS2C_MailMarkAsRead(IData tmpdata)
		{
			// The handler unregisters before it checks success, so a failed reply also ends the
			// request.
			ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_MailMarkAsRead);

			Data_S2C_MailMarkAsRead data = tmpdata as Data_S2C_MailMarkAsRead;
			if (data.isSuccess == true)
			{
                //服务器确认，显示邮件详情
                parentUI.curFaceSprite = faceIcon.sprite;

                EventMgr.Instance.DispatchEvent(new CoreEvent<MailItemData>(EnumEventType.Mail_LookDetail, mDatas));
			}
		}
		#endregion

    }
}
