/*
 * Shows one mail's title, body, rewards and claim button. InitData first destroys the reward
 * renders of the previous mail. It then fills the text by fromType, clones a template slot for
 * each reward and sets the claim or done state. GetAward sends a one-mail attachment request,
 * blocked by canbeClick while it waits. On success it shows the rewards box, whose callback marks
 * the award claimed, reads the mail and refreshes the button. Close reads the mail and dispatches
 * Mail_ChangeItemData so the panel re-sorts the list.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.MailGetAttachment;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.UI.Component;
using System.Collections.Generic;
using UDCore;
using UnityEngine;
using UnityEngine.UI;
using LorroVo.Network.Proto;
using Assets.Scripts.Event;

namespace Assets.Scripts.UI.Viewer.Email
{
    public class MailDetailView : UI_Panel_Base
    {
        public Text Title;

        public Text Content;

        public GameObject GetAwardGameobject;

        public GameObject AwardObj;

        public Image writerFace;

        public GameObject DoneTip;

		/// <summary>
		/// This supplies curFaceSprite, which the list row stores before it opens the detail.
		/// </summary>
		public EmailPanelViewer parentUI;
        private MailItemData ItemData;

        public void InitData(MailItemData mdata)
        {
            // Opening a mail clears the lock that an earlier claim set.
            canbeClick = true;
            // The clones from the last mail are destroyed and the list is emptied, so the next
            // call does not try to destroy them again.
            foreach (MailAwardItemRender lstRewardItem in _lstRewardItems)
            {
                Object.Destroy(lstRewardItem.gameObject);
            }
            _lstRewardItems.Clear();

            ItemData = mdata;
			if (mdata != null)
            {
                // Type 0 uses the server text as it stands, and type 1 uses localized strings from
                // the config row for ConfigId. Any other type keeps the previous text.
                switch (mdata.fromType)
                {
                    case 0:
                        Title.text = mdata.title;
                        Content.text = mdata.content;
                        break;
                    case 1:
                        Class_mail tCfg = Class_mail.Data[mdata.ConfigId.ToString()];
                        if (tCfg != null)
                        {
                            Title.text = LanguageManager.Instance.GetLanguageStr(tCfg.mail_title);
                            Content.text = LanguageManager.Instance.GetLanguageStr(tCfg.mail_text);
                        }
                        break;
                }

                InitAwardGetBtnStatus();
                List<ItemInfo> itemInfos = mdata.Rewards;
                int Count = itemInfos.Count;

                if (Count > 0)
                {
                    // The first child is the template. It is switched on so the clones start
                    // active, and switched off again after the loop so only the clones show.
                    GameObject originObj = AwardObj.transform.GetChild(0).gameObject;
                    originObj.gameObject.SetActive(true);
                    for (int i = 0; i < Count; i++)
                    {
                        GameObject getItemObj = Instantiate(originObj);
                        getItemObj.name = "item" + i;
                        getItemObj.transform.SetParent(originObj.transform.parent, false);
                        getItemObj.transform.localScale = Vector3.one;
                        // Slots are spaced along x, so i = 2 is placed at 260.
                        getItemObj.transform.localPosition = new Vector3(i * rewardItemOffsetX, 0f, 0f);
                        MailAwardItemRender component2 = getItemObj.GetComponent<MailAwardItemRender>();
                        component2.InitData(itemInfos[i]);
                        _lstRewardItems.Add(component2);
                        // Only the first three rewards are visible. From index 3 on, slots are
                        // still built, filled and tracked but hidden, even if their render made
                        // them active.
                        if (i >= 3)
                        {
                            getItemObj.SetActive(false);
                        }
                    }
                    originObj.gameObject.SetActive(false);
                }
                this.gameObject.SetActive(true);
            }
            else
            {
                this.gameObject.SetActive(false);
            }
          // This runs even when mdata is null.
          writerFace.sprite = parentUI.curFaceSprite;
        }

        private float rewardItemOffsetX = 130f;

        public List<MailAwardItemRender> _lstRewardItems = new List<MailAwardItemRender>();

        /// <summary>
        /// The claim button shows only for a mail with rewards that are not yet claimed. Every
        /// other mail, including one with no rewards, shows DoneTip. A null ItemData leaves both as
        /// they are.
        /// </summary>
        private void InitAwardGetBtnStatus()
        {
            if (ItemData != null)
            {
                if (ItemData.HaveAward && !ItemData.IsRewardGot)
                {
                    GetAwardGameobject.SetActive(true);
                    DoneTip.SetActive(false);
                }
                else
                {
                    GetAwardGameobject.SetActive(false);
                    DoneTip.SetActive(true);
                }
            }
        }

        public override void OnFadeOutEnd()
        {
            this.gameObject.SetActive(false);
        }

        public void Close()
        {
            // The mail is read and the list refreshed only when isFadeEnd is true; the fade-out
            // runs either way.
            if (isFadeEnd)
            {
                ItemData.ReadMail();
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Mail_ChangeItemData, true));
            }
            FadeOut();
        }
        /// <summary>
        /// This is cleared when a claim is sent and set again only by InitData, so it stays locked
        /// for this mail after a claim.
        /// </summary>
        private bool canbeClick = true;
        public void GetAward()
        {
            // The click sound plays even when the click is ignored.
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            if (!canbeClick)
            {
                return;
            }
            if (ItemData != null && isFadeEnd)
            {
                canbeClick = false;
                GameDataManager.Instance.GetDataItem.ResetLastHPNum();
                // The callback is registered before the send and unregistered in the handler, so
                // it fires only once.
                ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_MailGetAttachment, OnS2C_MailGetAttachment);
                Data_C2S_MailGetAttachment tmpData = new Data_C2S_MailGetAttachment();
                tmpData.getAll = false;
                var tmplists = new List<int>();
                tmplists.Add(ItemData.uid);
                tmpData.mailList = tmplists;
                ServerManager.Instance.SendMessage(new Message_C2S_MailGetAttachment(tmpData));
            }
        }

        void OnS2C_MailGetAttachment(IData tmpdata)
        {
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_MailGetAttachment);

            Data_S2C_MailGetAttachment data = tmpdata as Data_S2C_MailGetAttachment;
            if (data.isSuccess == true)
            {
                // Each reward's tid and count are copied into the id and count of a RewardItemInfo
                // for the rewards box.
                List<RewardItemInfo> items = new List<RewardItemInfo>();
                foreach (ItemInfo item in ItemData.Rewards)
                {
                    RewardItemInfo info = new RewardItemInfo();
                    info.id = item.tid;
                    info.count = item.count;
                    items.Add(info);
                }
                // The callback runs after the box is shown. GetAwardAlready sends GetMailAward and
                // deletes the mail. ReadMail's own delete is then stopped by the mIsDelete flag,
                // and the button switches to DoneTip.
                UIManager.Instance.ShowGetRewardsBox(items, delegate
                 {
                     ItemData.GetAwardAlready();
                     ItemData.ReadMail();
                     InitAwardGetBtnStatus();
                 }, false);
            }
        }
    }
}
