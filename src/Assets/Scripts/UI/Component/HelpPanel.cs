/*
 * Help popup with a props section and a boosts section. It fills its thirteen labels from
 * LanguageManager on Awake, and SetType shows one section. It removes itself from UIManager either
 * after a fade-out or immediately through OnBtnClose.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Enum;
using Assets.Scripts.UI.VO;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{
    public class HelpPanel : UI_Panel_Base
    {
        public GameObject PropsHelp;

        public GameObject BootsHelp;
        public Text text1;
        public Text text2;
        public Text text3;
        public Text text4;
        public Text text5;
        public Text text6;
        public Text text7;
        public Text text8;
        public Text text9;
        public Text text10;
        public Text text11;
        public Text text12;
        public Text text13;

        /// <summary>
        /// Localizes in Awake so the labels are set before the panel's first frame.
        /// </summary>
        private void Awake()
        {

            SetTextLanguage();
        }
        /// <summary>
        /// Several keys fill more than one label: help_props fills text1 and text4, help_boosts
        /// fills text7 and text10, and help_completereward fills text6, text12 and text13.
        /// </summary>
        public void SetTextLanguage()
        {
            text1.text = LanguageManager.Instance.GetLanguageStr("help_props");
            text2.text = LanguageManager.Instance.GetLanguageStr("help_propname1");
            text3.text = LanguageManager.Instance.GetLanguageStr("help_propname2");
            text4.text = LanguageManager.Instance.GetLanguageStr("help_props");
            text5.text = LanguageManager.Instance.GetLanguageStr("help_propname3");
            text6.text = LanguageManager.Instance.GetLanguageStr("help_completereward");
            text7.text = LanguageManager.Instance.GetLanguageStr("help_boosts");
            text8.text = LanguageManager.Instance.GetLanguageStr("help_boostname1");
            text9.text = LanguageManager.Instance.GetLanguageStr("help_boostname2");
            text10.text = LanguageManager.Instance.GetLanguageStr("help_boosts");
            text11.text = LanguageManager.Instance.GetLanguageStr("help_boostname3");
            text12.text = LanguageManager.Instance.GetLanguageStr("help_completereward");
            text13.text = LanguageManager.Instance.GetLanguageStr("help_completereward");
        }

        /// <summary>
        /// Clicks are ignored while isFadeEnd is false, which stops a fade-out from being started
        /// mid-fade.
        /// </summary>
        public void ClickCloseBtn()
        {
            if (isFadeEnd)
            {
                FadeOut();
            }
        }

        /// <summary>
        /// At most one section is active; a value that is neither PropsHelp nor BoostsHelp hides
        /// both.
        /// </summary>
        public void SetType(HelpPanelType tmpType)
        {
            PropsHelp.SetActive(tmpType == HelpPanelType.PropsHelp);
            BootsHelp.SetActive(tmpType == HelpPanelType.BoostsHelp);
        }

        public override void OnFadeOutEnd()
        {
            UIManager.Instance.DelUI(PanelViewName.HelpPanel);
        }

        /// <summary>
        /// Skips the fade-out and deletes the panel at once, logging at error level on each call.
        /// </summary>
        public void OnBtnClose()
        {
            Debug.LogError("OnBtnClose");
            OnFadeOutEnd();
        }
    }
}
