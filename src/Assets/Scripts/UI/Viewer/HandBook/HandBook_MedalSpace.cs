/*
 * Medal page of the handbook, showing the chef's rank, a reward gift and a grid of medals.
 * InitData copies the medal records into _lstMedals. It then fills the rank title, icon and
 * experience from the Class_handbook row for the chef level, passes the reward state to
 * rewardSpace and sizes the medal grid. Clicking a medal opens the HandBookMedalInfo panel.
 * Clicking the reward reuses an open HandBookRewardInfo panel or opens a new one.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UI.Data;
using Assets.Scripts.Utils;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Scripts.UI.Viewer.HandBook
{
    public class HandBook_MedalSpace : HandBook_BaseSpace
    {
        public Text titleName;
        public Text titleContent;
        public Text levelText;
        public Text scoreText;
        public Text scoreMaxText;
        public Text numText;
        public Image amyIcon;
        public AutoScrollView scrollView;
        public Scrollbar scrollBar;
        public MedalRewardSlot rewardSpace;
        public Sprite[] arrMedalBk;

        /// <summary>
        /// This is the chef level from the last SetChefLvData call, and it is also the key into
        /// Class_handbook.
        /// </summary>
        [HideInInspector] public int level;
        private int slotInPageNum;
        private List<IllusMedalData> _lstMedals = new List<IllusMedalData>();

        public override void SetLocalParam()
        {
            slotInPageNum = 4;
        }

        public override void InitData()
        {
            _lstMedals.Clear();
            Dictionary<int, IllusMedalData> dictData = TSingleBehaviour<GameDataManager>.Instance.ExUserData.illus.GetMedalData();
            foreach (IllusMedalData data in dictData.Values)
            {
                _lstMedals.Add(data);
            }
            // Rank, reward and medal grid are filled in that order. The missing-data box in
            // SetChefLvData does not stop the other two.
            SetChefLvData();
            SetChefRewardData();
            SetMedalData();
        }

        /// <summary>
        /// 设置厨师等级称号
        /// </summary>
        private void SetChefLvData()
        {
            IllusChefLvData lvData = TSingleBehaviour<GameDataManager>.Instance.ExUserData.illus.GetChefLvData();
            level = lvData.level;
            // If the lookup yields null, a message box is shown and its callback closes the
            // handbook panel, while the texts keep their earlier values.
            if(Class_handbook.Data[level.ToString()] != null)
            {
                Class_handbook data = Class_handbook.Data[level.ToString()];
                titleName.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(data.LangugeTitleId);
                titleContent.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(data.LangugeId);
                amyIcon.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(data.RoleRes, PanelViewName.HandBookPanel, typeof(Sprite)) as Sprite;
                amyIcon.SetNativeSize();
                levelText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(data.LevelName);
                scoreText.text = lvData.exp.ToString();
                // The score reads as current over maximum, so exp 120 with LevelExp 300 shows
                // "120" and " / 300".
                scoreMaxText.text = " / " + data.LevelExp.ToString();
            }
            else
            {
                UIManager.Instance.ShowMessageBox(false, true, TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_datanotfound"), () =>
                {
                    UIManager.Instance.DelUI(PanelViewName.HandBookPanel);
                }, null);
            }
        }

        /// <summary>
        /// 载入礼包数据
        /// </summary>
        public void SetChefRewardData()
        {
            IllusChefRewardData rewardData = TSingleBehaviour<GameDataManager>.Instance.ExUserData.illus.GetChefRewardData();
            rewardSpace.ResetData(rewardData.level, rewardData.isLock, rewardData.isDone);
        }

        /// <summary>
        /// 载入勋章数据
        /// </summary>
        private void SetMedalData()
        {
            int count = TSingleBehaviour<GameDataManager>.Instance.ExUserData.illus.GetUnlockMedalNum();
            // The unlocked count comes from user data, not from _lstMedals, and is inserted into
            // the localized format string.
            numText.text = string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("handbookpanel_medalnum"), count);
            // Medals are laid out three per row and the row count rounds up, so 10 medals give 4
            // rows.
            int line = Mathf.CeilToInt(_lstMedals.Count / 3.0f);
            scrollView.Init(line, 0);
            // The scrollbar shows only when the content overflows, which is when its size is under
            // 1.
            scrollBar.gameObject.SetActive(scrollBar.size < 1);
        }

        public List<IllusMedalData> GetMedalDatas()
        {
            return _lstMedals;
        }

        /// <summary>
        /// A medal panel is opened on each click, and its callback links it back to this page
        /// before Init.
        /// </summary>
        public void ClickMedalSlot(int indexId, int medalId)
        {
            UIManager.Instance.ShowUI(PanelViewName.HandBookMedalInfo, delegate (UIOpenResult result)
            {
                HandBookMedalInfo ui = result.BaseView as HandBookMedalInfo;
                ui.parentUI = this;
                ui.Init(indexId, medalId);
            }, true);
        }

        //点击奖励兑换
        public void ClickRewardBtn(int giftId, int lv, bool canGet)
        {
            // An open reward panel is re-initialised in place. Only when none is open is a new one
            // created, and only that path sets parentUI.
            HandBookGiftInfo ui = UIManager.Instance.GetUI(PanelViewName.HandBookRewardInfo) as HandBookGiftInfo;
            if(ui != null)
            {
                ui.Init(giftId, lv, canGet);
            }
            else
            {
                UIManager.Instance.ShowUI(PanelViewName.HandBookRewardInfo, delegate (UIOpenResult result)
                {
                    HandBookGiftInfo info = result.BaseView as HandBookGiftInfo;
                    info.parentUI = this;
                    info.Init(giftId, lv, canGet);
                }, true);
            }
        }
    }
}
