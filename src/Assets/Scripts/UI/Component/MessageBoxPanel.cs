using System;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Enum;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{
    /// <summary>
    /// 确认框: a message with a confirm button, and a cancel button when the player has a choice.
    /// It is shown through UIManager.ShowUILineUp, so a second box waits until this one has faded
    /// out and given its place in the line up.
    /// </summary>
    public class MessageBoxPanel : UI_Panel_Base
    {
        /// <summary>
        /// 消息文字
        /// </summary>
        public Text messageText;

        /// <summary>
        /// 确认按钮
        /// </summary>
        public Button confirmBtn;

        /// <summary>
        /// 取消按钮
        /// </summary>
        public Button cancelBtn;

        /// <summary>
        /// 关闭按钮, shown only when the box is not forced
        /// </summary>
        public Button closeBtn;

        public Text confirmBtnText;
        public Text cancelBtnText;

        private Action confirmCallBack;
        private Action cancelCallBack;

        public override EnumUILayer Layer
        {
            get
            {
                return EnumUILayer.Tip;
            }
        }

        private void Awake()
        {
            confirmBtn.onClick.AddListener(ClickConfirmBtn);
            cancelBtn.onClick.AddListener(ClickCancelBtn);
            closeBtn.onClick.AddListener(ClickCloseBtn);
            SetTextLanguage();
        }

        public void SetTextLanguage()
        {
            confirmBtnText.text = LanguageManager.Instance.GetLanguageStr("common_confirm");
            cancelBtnText.text = LanguageManager.Instance.GetLanguageStr("common_cancel");
        }

        private void OnDestroy()
        {
            confirmBtn.onClick.RemoveListener(ClickConfirmBtn);
            cancelBtn.onClick.RemoveListener(ClickCancelBtn);
            closeBtn.onClick.RemoveListener(ClickCloseBtn);
        }

        /// <summary>
        /// 展示确认框, with the confirm and cancel names of the language table
        /// </summary>
        /// <param name="isSelect">true: confirm and cancel; false: confirm only</param>
        /// <param name="isFource">true: the box can only be left through its buttons</param>
        public void ShowMessageBox(bool isSelect, bool isFource, string message, Action _confirmCallBack, Action _cancelCallBack)
        {
            SetMessage(isFource, message, _confirmCallBack, _cancelCallBack);
            cancelBtn.gameObject.SetActive(isSelect);
        }

        /// <summary>
        /// 展示确认框, both buttons with the given names
        /// </summary>
        public void ShowMessageBoxAndName(bool isFource, string message, Action _confirmCallBack, Action _cancelCallBack, string confirmName, string cancelName)
        {
            SetMessage(isFource, message, _confirmCallBack, _cancelCallBack);
            confirmBtnText.text = confirmName;
            cancelBtnText.text = cancelName;
            cancelBtn.gameObject.SetActive(true);
        }

        private void SetMessage(bool isFource, string message, Action _confirmCallBack, Action _cancelCallBack)
        {
            messageText.text = message;
            confirmCallBack = _confirmCallBack;
            cancelCallBack = _cancelCallBack;
            confirmBtn.gameObject.SetActive(true);
            closeBtn.gameObject.SetActive(!isFource);
        }

        public void ClickConfirmBtn()
        {
            // Taps before the fade-in has ended, or during the fade-out, are dropped, so a
            // callback runs at most once.
            if (isFadeEnd)
            {
                FadeOut();
                if (confirmCallBack != null)
                {
                    confirmCallBack();
                }
            }
        }

        public void ClickCancelBtn()
        {
            if (isFadeEnd)
            {
                FadeOut();
                if (cancelCallBack != null)
                {
                    cancelCallBack();
                }
            }
        }

        public void ClickCloseBtn()
        {
            if (isFadeEnd)
            {
                FadeOut();
            }
        }

        public override void OnFadeOutEnd()
        {
            // FadeOut then gives the line-up place to the next waiting box.
            UIManager.Instance.DelUI(PanelViewName.MessageBoxPanel);
        }
    }
}
