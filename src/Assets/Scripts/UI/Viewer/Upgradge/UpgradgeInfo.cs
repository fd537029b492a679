/*
 * Fills one stat row of the upgrade panel with a current and next value, or with the current value
 * and "MAX", and shows a language-keyed tip when its button is clicked. tipsType 1, 2 or 3 picks
 * the tip text; any other value shows an empty string. When the row has a parent UpgradgeItem,
 * clicks go through the parent panel's canClick flag: a click clears it and a coroutine restores
 * it one second later. Rows sharing that panel therefore show at most one tip per second between
 * them.
 */
namespace Assets.Scripts.UI.Viewer.Upgradge
{
    using Assets.Scripts.UI.Component;
    using System.Collections;
    using System.Collections.Generic;
    using UDCore.UD.Unity;
    using UnityEngine;
    using UnityEngine.UI;
    using Assets.Scripts.FrameWork.Managers;

    /// <summary>
    /// 升级界面中心显示数据项面板
    /// </summary>
    public class UpgradgeInfo : MonoBehaviour
    {
        public Text texInfo_1;
        public Text texInfo_2;
        public Image image;
        public Image arrow;
        public Button btn;
        public int tipsType;
        public UpgradgeItem parentUI;
        private void Awake()
        {
            btn.onClick.AddListener(() =>
            {
                ClickTipsBtn();
            });
        }
        private void OnDestroy()
        {
            btn.onClick.RemoveListener(() =>
            {
                ClickTipsBtn();
            });
        }
        public void InitMsg(int _count1, int _count2)
        {
            if (texInfo_1 != null)
            {
                texInfo_1.text = _count1.ToString();
            }
            if (texInfo_2 != null)
            {
                texInfo_2.text = _count2.ToString();
            }
            // The arrow between the two values is shown here and hidden by InitMaxMsg.
            arrow.gameObject.SetActive(true);
            this.gameObject.SetActive(true);
        }
        
        public void InitMaxMsg (int _count1, int _count2)
        {
            if (texInfo_1 != null)
            {
                // In the max state the first text shows the second argument, and _count1 is not
                // used.
                texInfo_1.text = _count2.ToString();
            }
            if (texInfo_2 != null)
            {
                texInfo_2.text = "MAX";
            }
            arrow.gameObject.SetActive(false);
            this.gameObject.SetActive(true);
        }

        public void ClickTipsBtn()
        {
            if (parentUI != null)
            {
                if (parentUI.upgradgePanel.canClick)
                {
                    // The shared flag is cleared before the tip is shown, so clicks on other rows
                    // of the same panel are ignored until ResetClickState runs.
                    parentUI.upgradgePanel.canClick = false;
                    DoClick();
                    StartCoroutine(ResetClickState());
                }
            }
            else
            {
                // A row without a parent has no throttle and shows a tip on every click.
                DoClick();
            }
        }

        private void DoClick()
        {
            string strDes = "";
            if (tipsType == 1)
            {
                strDes = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("tips_addplate");
            }
            else if (tipsType == 2)
            {
                strDes = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("tips_riseprice");
            }
            else if (tipsType == 3)
            {
                strDes = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("tips_lessCD");
            }
            UIManager.Instance.ShowTips(true, strDes, new List<RewardItemInfo>() { }, this.image.transform, true);
        }

        private IEnumerator ResetClickState()
        {
            yield return new WaitForSeconds(1);
            // Restores the flag on the parent panel, not on this row, since the flag is shared by
            // all its rows.
            parentUI.upgradgePanel.canClick = true;
            yield return 0;
        }

    }
}
