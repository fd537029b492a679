/*
 * Runs the mail window, which holds a list view and a detail view that talk to each other through
 * events. In Awake it sets localized texts and subscribes to two events. Mail_LookDetail passes
 * the chosen MailItemData to DetailViewer.InitData, and Mail_ChangeItemData refreshes the list.
 * Start shows nullBox when there is no mail and then fills the list. GetAll asks the server for
 * every attachment and, on success, resets the list's reward counters and calls DoAll. Closing
 * dispatches TipPointEmail and fades out; when the fade ends, camera control is restored and the
 * panel's pool and UI entry are removed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Event;
using Assets.Scripts.Component;
using UDCore;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.MailMarkAsRead;
using Assets.Scripts.GameServer.Content.MailGetAttachment;
using Assets.Scripts.GameServer.Content.GetMailAward;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.UI.Component;
using LorroVo.Network.Proto;

namespace Assets.Scripts.UI.Viewer.Email
{
    public class EmailPanelViewer : UI_Panel_Base
    {
        public MailListViewer ListViewer;
        public MailDetailView DetailViewer;
        /// <summary>
        /// MailItemView sets this just before it dispatches Mail_LookDetail, and
        /// MailDetailView.InitData copies it into writerFace.
        /// </summary>
        public Sprite curFaceSprite;
        public Text title;
        public Text getBtnText;

        public GameObject nullBox;

        void Awake()
        {
            SetTextLanguage();
            AddEvents();
            
        }

        public void SetTextLanguage()
        {
            title.text = LanguageManager.Instance.GetLanguageStr("mail_title");
            getBtnText.text = LanguageManager.Instance.GetLanguageStr("common_collect");
        }

        #region Events
        void AddEvents()
        {
            // These listeners are removed in OnDestroy, so the two lists must stay matched or
            // EventMgr keeps calling into a destroyed panel.
            EventMgr.Instance.AddEventListener<MailItemData>(EnumEventType.Mail_LookDetail, onShowMailDetail);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Mail_ChangeItemData, onChangeItemData);

        }

        void RemoveEvents()
        {
            EventMgr.Instance.RemoveEventListener<MailItemData>(EnumEventType.Mail_LookDetail, onShowMailDetail);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Mail_ChangeItemData, onChangeItemData);
        }

        void onShowMailDetail(CoreEvent<MailItemData> e)
        {
            DetailViewer.InitData(e.Data);
        }
        #region 邮件每次编辑的时候  重新排兴状态的回调
        /// <summary>
        /// The bool payload is ignored; any mail change rebuilds the whole list.
        /// </summary>
        void onChangeItemData(CoreEvent<bool> e)
        {
            ListViewer.refresh();
        }
        #endregion
        #endregion

        void OnDestroy()
        {
            ListViewer = null;
            DetailViewer = null;
            RemoveEvents();
            
        }

        void Start()
        {
            InitData();
        }

        void InitData()
        {
            // A null mail list and an empty one both show the empty box, and ListViewer.InitData
            // runs in every case.
            if (GameDataManager.Instance.GetDataMail.mailInfos != null)
            {
                if (GameDataManager.Instance.GetDataMail.mailInfos.Count > 0)
                {
                    nullBox.SetActive(false); ;
                }
                else
                {
                    nullBox.SetActive(true);
                }

            }
            else
            {
                nullBox.SetActive(true);
            }
            ListViewer.InitData();
        }

        public override void OnFadeOutEnd()
        {
            CameraController.isCanBeCtr = true;
            // MailAwardItemRender and MailItemView spawn their sprites under this pool name, so
            // destroying the pool releases the icons they loaded.
            PoolManager.Instance.DestroyPool(PanelViewName.EmailView);
            UIManager.Instance.DelUI(PanelViewName.EmailView);
        }

        public void Close()
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointEmail, true));
            FadeOut();
        }
        //==================================GetAll=======================
        public void GetAll()
        {
            // The callback is registered before the send, and the handler unregisters itself, so
            // each request gets exactly one response handler.
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_MailGetAttachment, OnS2C_MailGetAttachment);
            Data_C2S_MailGetAttachment data = new Data_C2S_MailGetAttachment();
            // With getAll set, the mail list is sent empty.
            data.getAll = true;
            List<int> mlist = new List<int>();
            data.mailList = mlist;
            ServerManager.Instance.SendMessage(new Message_C2S_MailGetAttachment(data));
        }

        void OnS2C_MailGetAttachment(IData tmpdata)
        {
            // The handler unregisters before it checks success, so a failed reply also ends the
            // request.
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_MailGetAttachment);

            Data_S2C_MailGetAttachment data = tmpdata as Data_S2C_MailGetAttachment;
            // Only a successful reply changes the list; on failure the counters and mails stay as
            // they were.
            if (data.isSuccess == true)
            {
                ListViewer.rewardNum = 0;
                ListViewer.rewardItemNo = 0;
                ListViewer.DoAll();
            }
        }
        //=================================================================
    }
}
