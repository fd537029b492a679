/*
 * Shows one medal's completion condition and reward in a tip-layer popup, with a medal slot drawn
 * at the top. Init fills all texts from the Class_handbookmedal row for the given medal id, and
 * both buttons just fade the popup out. parentUI must be set before Init, because it is handed to
 * the medal slot and is dereferenced without a null check when the fade ends.
 */
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.HandBook
{
    /// <summary>
    /// 勋章信息界面
    /// </summary>
    public class HandBookMedalInfo : UI_Panel_Base
    {
        /// <summary>
        /// 勋章完成条件文本 “勋章完成条件：”
        /// </summary>
        public Text conditionText;
        /// <summary>
        /// 勋章完成条件内容 “达到厨师5级”
        /// </summary>
        public Text conditionContent;
        /// <summary>
        /// 勋章奖励文本 “勋章奖励：”
        /// </summary>
        public Text rewardText;
        /// <summary>
        /// 勋章奖励内容 “+30厨师经验”
        /// </summary>
        public Text rewardContent;
        /// <summary>
        /// 关闭按钮
        /// </summary>
        public Button closeBtn;
        /// <summary>
        /// 确定按钮
        /// </summary>
        public Button sureBtn;
        /// <summary>
        /// 勋章格子
        /// </summary>
        public MedalSlot medalSlot;

        /// <summary>
        /// 父ui，勋章界面上某个空间
        /// </summary>
        [HideInInspector]
        public HandBook_MedalSpace parentUI;
        public override Enum.EnumUILayer Layer => Enum.EnumUILayer.Tip;

        void Awake()
        {
            closeBtn.onClick.AddListener(ClickCloseBtn);
            // The confirm button only closes, the same as the close button.
            sureBtn.onClick.AddListener(ClickCloseBtn);
        }

        void OnDestroy()
        {
            closeBtn.onClick.RemoveListener(ClickCloseBtn);
            sureBtn.onClick.RemoveListener(ClickCloseBtn);
        }

        /// <summary>
        /// 更新界面
        /// </summary>
        public void Init(int indexId, int medalId)
        {
            // The slot gets its space before Init so its own setup can use it.
            medalSlot.medalSpace = parentUI;
            medalSlot.Init(indexId);

            //根据勋章id获取详情数据
            Class_handbookmedal handbookmedalData = Class_handbookmedal.Data[medalId.ToString()];

            //勋章完成条件
            conditionText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("handbookpanel_medalCondition");
            // TypeText is a language key whose string takes Para1 and Para2 as {0} and {1}; a row
            // with Para1 of 5 fills the level into the condition text.
            conditionContent.text = string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(handbookmedalData.TypeText), handbookmedalData.Para1.ToString(), handbookmedalData.Para2.ToString());

            //勋章奖励
            rewardText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("handbookpanel_medalreward");
            // The experience gets a " +" prefix before formatting, so a RewardExp of 30 inserts "
            // +30" into the chef-experience text.
            rewardContent.text = string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("handbookpanel_chefExp"), " +" + handbookmedalData.RewardExp.ToString());

            //按钮文本
            sureBtn.GetComponentInChildren<Text>().text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("ok");
        }

        // 关闭界面
        public void ClickCloseBtn()
        {
            if (isFadeEnd)
            {
                FadeOut();
            }
        }

        public override void OnFadeOutEnd()
        {
            UIManager.Instance.DelUI(PanelViewName.HandBookMedalInfo);
            // Unlike the gift popup, there is no null check here, so parentUI must be set.
            parentUI.parentUI.canClickBtn = true;
        }

    }
}
