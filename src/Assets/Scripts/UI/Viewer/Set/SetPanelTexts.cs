/*
 * Fills the labels of the settings panel with localized strings once, in Awake, by looking up a
 * fixed key for each Text field. Each key goes to LanguageManager.Instance.GetLanguageStr, and the
 * result is written straight to the label. The class keeps no state and has no other method.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Set
{
    public class SetPanelTexts : MonoBehaviour
    {
        public Text title;
        public Text settingText;
        public Text noticText;
        public Text communText;
        public Text helpText;
        public Text settingBtn;
        public Text noticBtn;
        public Text communBtn;
        public Text helpBtn;
        public Text languageText;
        public Text soundText;
        public Text musicText;
        public Text logoutText;
        public Text livesText;
        public Text storeText;
        public Text dailyQuestText;
        public Text dailyRewardText;
        public Text joinText;
        public Text content;
        public Text facebook;
        public Text google;
        public Text ins;
        public Text twitter;
        public Text youtube;
        public Text facebookOff;
        public Text googleOff;
        public Text insOff;
        public Text twitterOff;
        public Text youtubeOff;
        public Text btn1;
        public Text btn2;
        public Text btn3;
        public Text btn4;
        /// <summary>
        /// Running in Awake sets the text once, when the object is first activated. A field left
        /// unassigned throws at its line and leaves every later label unset.
        /// </summary>
        void Awake()
        {
            title.text = LanguageManager.Instance.GetLanguageStr("setting_title");
            settingText.text = LanguageManager.Instance.GetLanguageStr("setting_settings");
            noticText.text = LanguageManager.Instance.GetLanguageStr("setting_notice");
            communText.text = LanguageManager.Instance.GetLanguageStr("setting_community");
            helpText.text = LanguageManager.Instance.GetLanguageStr("setting_help");
            // The tab buttons reuse the same keys as the section headers above, so each button
            // shows the same text as its header.
            settingBtn.text = LanguageManager.Instance.GetLanguageStr("setting_settings");
            noticBtn.text = LanguageManager.Instance.GetLanguageStr("setting_notice");
            communBtn.text = LanguageManager.Instance.GetLanguageStr("setting_community");
            helpBtn.text = LanguageManager.Instance.GetLanguageStr("setting_help");
            languageText.text = LanguageManager.Instance.GetLanguageStr("setting_language");
            soundText.text = LanguageManager.Instance.GetLanguageStr("setting_sound");
            musicText.text = LanguageManager.Instance.GetLanguageStr("setting_music");
            logoutText.text = LanguageManager.Instance.GetLanguageStr("setting_logout");
            // The labels are matched to keys by position: lives uses setting_energy and store uses
            // setting_revenue.
            livesText.text = LanguageManager.Instance.GetLanguageStr("setting_energy");
            storeText.text = LanguageManager.Instance.GetLanguageStr("setting_revenue");
            dailyQuestText.text = LanguageManager.Instance.GetLanguageStr("setting_dailytask");
            dailyRewardText.text = LanguageManager.Instance.GetLanguageStr("setting_dailyreward");
            // Each social platform has a connected label here and an Off label below.
            facebook.text = LanguageManager.Instance.GetLanguageStr("setting_facebook");
            google.text = LanguageManager.Instance.GetLanguageStr("setting_google");
            ins.text = LanguageManager.Instance.GetLanguageStr("setting_ins");
            twitter.text = LanguageManager.Instance.GetLanguageStr("setting_twitter");
            youtube.text = LanguageManager.Instance.GetLanguageStr("setting_youtube");
            // The Facebook and Google off labels use the key "sign out", with a space. The other
            // three use setting_disconnected.
            facebookOff.text = LanguageManager.Instance.GetLanguageStr("sign out");
            googleOff.text = LanguageManager.Instance.GetLanguageStr("sign out");
            insOff.text = LanguageManager.Instance.GetLanguageStr("setting_disconnected");
            twitterOff.text = LanguageManager.Instance.GetLanguageStr("setting_disconnected");
            youtubeOff.text = LanguageManager.Instance.GetLanguageStr("setting_disconnected");
            // The four numbered buttons map to the rules, double-hit, currency and collection
            // keys, in that order.
            btn1.text = LanguageManager.Instance.GetLanguageStr("setting_proprules");
            btn2.text = LanguageManager.Instance.GetLanguageStr("setting_doublehit");
            btn3.text = LanguageManager.Instance.GetLanguageStr("setting_currency");
            btn4.text = LanguageManager.Instance.GetLanguageStr("setting_collection");
        }
    }
}
