/*
 * Shows the notice list. Start builds one NoticeItem under the grid for each notice in the channel
 * data and then selects the first one. Each item calls back into ShowImage or ShowText, which
 * switch between the image area and the text area. currentItem holds the selected item so the
 * previous one can be deselected. Quit fades the panel out, and when the fade ends the panel
 * removes itself through the UI manager and then runs closeCallBack if it is set.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Network.UserData;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Notice
{
    public class NoticPanel : UI_Panel_Base
    {
        public Action closeCallBack;

        [HideInInspector]
        public NoticeItem currentItem;

        public GameObject textPart;

        public GameObject imagePart;

        public GameObject item;

        public Transform grid;

        public Text title;

        void Awake()
        {
            SetTextLanguage();//改语言
        }

        public override Enum.EnumUILayer Layer
        {
            get
            {
                return Enum.EnumUILayer.complete;
            }
        }

        public void SetTextLanguage()
        {
            title.text = LanguageManager.Instance.GetLanguageStr("notic_title");
        }

        List<GameObject> itemGOs = new List<GameObject>();

        void Start()
        {
            itemGOs.Clear();

            if (!ChannelDataManager.Instance.HaveNotice)
            {
                return;
            }

            foreach (NoticeInfoClass noticeInfo in ChannelDataManager.Instance.NoticeInfos)
            {
                GameObject tmpGO = Instantiate(item, grid);
                tmpGO.GetComponent<NoticeItem>().Init(noticeInfo, this);
                itemGOs.Add(tmpGO);
            }

            // Clicking the first item fills the content area right away. ClickButton reads np and
            // sets currentItem, so it must run after every item has been given this panel in Init.
            if (itemGOs.Count > 0)
            {
                itemGOs[0].GetComponent<NoticeItem>().ClickButton();
            }

        }

        public void ShowImage(string imgName)
        {
            textPart.SetActive(false);
            imagePart.SetActive(true);

            imagePart.GetComponent<NoticeImagePart>().Init(imgName);
        }


        public void ShowText(string text)
        {
            textPart.SetActive(true);
            imagePart.SetActive(false);

            textPart.GetComponent<NoticeTextPart>().Init(text);
        }

        //关闭界面
        public void Quit()
        {
            // A press does nothing unless isFadeEnd is set, so clicks during a fade are ignored.
            if (isFadeEnd)
            {
                FadeOut();
            }
        }

        public override void OnFadeOutEnd()
        {
            // The panel is removed before the callback runs, so closeCallBack sees the panel
            // already gone.
            UIManager.Instance.DelUI(PanelViewName.NoticPanel);

            if (closeCallBack != null)
            {
                closeCallBack();
            }
        }
    }
}
