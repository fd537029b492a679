/*
 * Previews a gift against a progress count. Init stores the confirm callback, writes "cur /
 * target" in two inspector colours, and parses the gift's content from Class_gift into a list of
 * reward items. Clicking the gift icon shows those rewards in a tips popup. OK and close start the
 * fade-out only while isFadeEnd is true. Close drops the callback, so only OK leads to it, and the
 * callback runs in OnFadeOutEnd after the panel is deleted.
 */
using System;
using System.Collections.Generic;
using UDCore;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.FrameWork.Managers;

namespace Assets.Scripts.UI.Component
{
    /// <summary>
    /// 礼包预览面板
    /// </summary>
    public class DungeonGiftPanel : UI_Panel_Base
    {
        public Button okBtn;
        public Button closeBtn;
        public Text contentText;
        public Text titleText;
        public Text numText;
        public Text btnText;
        public Image giftIcon;

        public Color32 curColor;//当前颜色
        public Color32 targetColor;//目标颜色
        private string mGiftId;
        private Action OkCallBack;

        /// <summary>
        /// Reused across Init calls; Init clears it first so entries do not pile up.
        /// </summary>
        private List<RewardItemInfo> _lsRewardItems = new List<RewardItemInfo>();

        public override Enum.EnumUILayer Layer
        {
            get
            {
                return Assets.Scripts.UI.Enum.EnumUILayer.Tip;
            }
        }

        void Awake()
        {
            SetTextLanguage();
            okBtn.onClick.AddListener(OnClickOkBtn);
            closeBtn.onClick.AddListener(OnClickCloseBtn);
            // giftIcon must carry a Button, or GetComponent returns null here. The listeners are
            // removed again in OnDestroy.
            giftIcon.GetComponent<Button>().onClick.AddListener(OnClickGift);
        }

        void OnDestroy()
        {
            okBtn.onClick.RemoveListener(OnClickOkBtn);
            closeBtn.onClick.RemoveListener(OnClickCloseBtn);
            giftIcon.GetComponent<Button>().onClick.RemoveListener(OnClickGift);
        }

        public void SetTextLanguage()
        {
            titleText.text = LanguageManager.Instance.GetLanguageStr("UnlockText");
            contentText.text = LanguageManager.Instance.GetLanguageStr("Text_Owned") + ":";
            btnText.text = LanguageManager.Instance.GetLanguageStr("ui_search_key");
        }


        public void Init(int cur, int target,string giftId,Action confirmCallBack)
        {
            mGiftId = giftId;
            OkCallBack = confirmCallBack;
            // ToHtmlStringRGB drops alpha. For cur 3 and target 5, "3" is shown in curColor and "
            // / 5" in targetColor.
            numText.text = "<color=#" + ColorUtility.ToHtmlStringRGB(curColor) + ">" + cur.ToString() + "</color>  <color=#" + ColorUtility.ToHtmlStringRGB(targetColor) + "> / " + target.ToString() + "</color>";

            _lsRewardItems.Clear();
            // Content is split on '|' into entries of the form "id_count", so "1001_5|1002_2"
            // yields two items. Entries with fewer than two parts are skipped. int.Parse throws on
            // a non-numeric part.
            string[] giftContentArr = Class_gift.Data[giftId].Content.Split('|');
            for(int i = 0;i<giftContentArr.Length;i++)
            {
                string[] giftArr = giftContentArr[i].Split('_');

                if(giftArr.Length>=2)
                {
                    RewardItemInfo rii = new RewardItemInfo();
                    rii.id = int.Parse(giftArr[0]);
                    rii.count = int.Parse(giftArr[1]);

                    _lsRewardItems.Add(rii);
                }
            }
        }

        private void OnClickOkBtn()
        {
            // Clicks made while a fade is still running are ignored.
            if(isFadeEnd)
            {

                FadeOut();
            }
        }

        private void OnClickCloseBtn()
        {
            if(isFadeEnd)
            {
                // Clearing the callback here means OnFadeOutEnd has nothing to invoke when the box
                // is closed.
                OkCallBack = null;
                FadeOut();
            }
        }

        private void OnClickGift()
        {
            string _tips = LanguageManager.Instance.GetLanguageStr("sevenday_claim");

            // The parsed reward list is passed to the tips popup, positioned from the gift icon's
            // transform.
            UIManager.Instance.ShowTips(true, _tips, _lsRewardItems, giftIcon.transform, true);

        }

        public override void OnFadeOutEnd()
        {
            UIManager.Instance.DelUI(PanelViewName.DungeonGiftPanel);
            // The callback is nulled after it runs, so one Init's callback fires at most once.
            if (OkCallBack != null)
            {
                OkCallBack();
                OkCallBack = null;
            }
        }
    }
}
