using System;
using System.Collections.Generic;
using Assets.Scripts.Component;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.UI.Component;
using Assets.Scripts.Utils;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.SevenDayQuest
{
    /// <summary>
    /// 七日任务界面: day tabs (SevenDayDayItem), the selected day's quests (SevenDayItemSlot rows of
    /// questView) and the event's milestone chests (SevenDayRewardItem), all read from
    /// ExUserData.sevenDayQuest. Opened with no Init call, so it builds itself in Start.
    /// </summary>
    public class SevenDayPanel : UI_Panel_Base
    {
        public Text titleText;
        public Button closeBtn;

        /// <summary>
        /// 天数页签, day 1 first
        /// </summary>
        public SevenDayDayItem[] dayItems;

        /// <summary>
        /// 当天任务列表
        /// </summary>
        public AutoScrollView questView;

        /// <summary>
        /// 活动奖励
        /// </summary>
        public SevenDayRewardItem[] rewardItems;

        /// <summary>
        /// Material of a chest that cannot be opened yet.
        /// </summary>
        public Material grayMaterial;

        /// <summary>
        /// 活动开始时间 (seconds since 1970, server time)
        /// </summary>
        [HideInInspector]
        public int startTime;

        /// <summary>
        /// 活动第几天, 1 on the start day
        /// </summary>
        [HideInInspector]
        public int curDay;

        /// <summary>
        /// Click lock shared by the rows and chests; true means clicks are accepted.
        /// </summary>
        [HideInInspector]
        public bool isFadeInEnd;

        /// <summary>
        /// Quests of the selected day, in the order of questView's rows.
        /// </summary>
        [HideInInspector]
        public List<SevenDayQuestData> _lsSevenDayQuestData = new List<SevenDayQuestData>();

        private int curSelectDay;

        private void Awake()
        {
            isFadeInEnd = false;
            closeBtn.onClick.AddListener(ClickCloseBtn);
            titleText.text = LanguageManager.Instance.GetLanguageStr("maininterface_sevenday");
        }

        private void OnDestroy()
        {
            closeBtn.onClick.RemoveListener(ClickCloseBtn);
        }

        private void Start()
        {
            DataSevenDayQuest sevenDayQuest = TSingleBehaviour<GameDataManager>.Instance.ExUserData.sevenDayQuest;
            startTime = sevenDayQuest.GetStartTime();
            // Any part of a day counts as a whole day, as in DataSevenDayQuest.LoadTime.
            TimeSpan timeSpan = Util.GetDateTimeFrom1970Ticks(Util.GetCurServerTime) - Util.GetDateTimeFrom1970Ticks(startTime);
            curDay = Math.Max(1, (int)Math.Ceiling(timeSpan.TotalDays));

            for (int i = 0; i < dayItems.Length; i++)
            {
                dayItems[i].parentUI = this;
                dayItems[i].Reset(i + 1);
            }

            int index = 0;
            foreach (SevenDayQuestData data in sevenDayQuest.GetSevenDayRewardData().Values)
            {
                if (index >= rewardItems.Length)
                {
                    break;
                }
                rewardItems[index].index = index;
                rewardItems[index].parentUI = this;
                rewardItems[index].Init(data);
                index++;
            }

            SelectDaySlot(Math.Min(curDay, dayItems.Length));
        }

        public override void OnFadeInEnd()
        {
            isFadeInEnd = true;
        }

        /// <summary>
        /// Shows the quests of day (1 to 7) and marks its tab.
        /// </summary>
        public void SelectDaySlot(int day)
        {
            curSelectDay = day;
            foreach (SevenDayDayItem item in dayItems)
            {
                item.curDayImage.SetActive(item.dayId == day);
            }

            _lsSevenDayQuestData.Clear();
            Dictionary<int, Dictionary<int, SevenDayQuestData>> questData = TSingleBehaviour<GameDataManager>.Instance.ExUserData.sevenDayQuest.GetSevenDayQuestData();
            if (questData.ContainsKey(day))
            {
                _lsSevenDayQuestData.AddRange(questData[day].Values);
            }
            questView.EndScroll();
            questView.Clear();
            questView.Init(_lsSevenDayQuestData.Count);
        }

        /// <summary>
        /// The next day has begun (its tab's countdown ended): its tab and quests open.
        /// </summary>
        public void OpenDaySlot()
        {
            curDay++;
            TSingleBehaviour<GameDataManager>.Instance.ExUserData.sevenDayQuest.LoadTime();
            foreach (SevenDayDayItem item in dayItems)
            {
                item.ResetLeftTime();
            }
            // Daily quests show their go button only on the current day.
            SelectDaySlot(curSelectDay);
        }

        /// <summary>
        /// Redraws the chests after a quest reward changed their progress.
        /// </summary>
        public void ResetRewardSlots()
        {
            int index = 0;
            foreach (SevenDayQuestData data in TSingleBehaviour<GameDataManager>.Instance.ExUserData.sevenDayQuest.GetSevenDayRewardData().Values)
            {
                if (index >= rewardItems.Length)
                {
                    break;
                }
                rewardItems[index].Reset(data);
                index++;
            }
        }

        /// <summary>
        /// A quest's go button: the panel closes so that the player can do the quest (of
        /// questType, with param) from the main screen.
        /// </summary>
        public void DoGotoBtn(int questType, int param, Transform trans)
        {
            FadeOut();
        }

        public void ClickCloseBtn()
        {
            if (isFadeEnd && isFadeInEnd)
            {
                isFadeInEnd = false;
                FadeOut();
            }
        }

        public override void OnFadeOutEnd()
        {
            // The red dot is checked again and camera control given back when the panel closes.
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.TipPointSevenDay, true));
            CameraController.isCanBeCtr = true;
            UIManager.Instance.DelUI(PanelViewName.SevenDayPanel);
        }
    }
}
