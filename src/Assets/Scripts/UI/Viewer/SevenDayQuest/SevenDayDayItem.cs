/*
 * Shows one day slot of the seven-day quest panel and counts down to the next day's unlock. Reset
 * fills the three day labels and calls ResetLeftTime. ResetLeftTime shows the button only for days
 * up to parentUI.curDay and marks only the slot for curDay + 1 as the one to count down. While
 * that mark is set, Update compares server time with parentUI.startTime and asks the panel to open
 * the slot once the time has passed. A click sends the button-sound event and then hands dayId to
 * parentUI.SelectDaySlot.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Utils;
using System;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.SevenDayQuest
{
    public class SevenDayDayItem : MonoBehaviour
    {
        public GameObject curDayImage;
        public Button btn;
        public Text dayText;
        public Text selectDayText;
        public Text underDayText;
        public Text leftTimeText;
        public SevenDayPanel parentUI;
        [HideInInspector]
        public int dayId;
        /// <summary>
        /// True only for the slot right after the current day; it drives the countdown in Update.
        /// </summary>
        bool isNextDay = false;
        private void Awake()
        {
            btn.onClick.AddListener(ClickDayBtn);
        }

        private void Update()
        {
            if (isNextDay)
            {
                DateTime sTime = Util.GetDateTimeFrom1970Ticks(parentUI.startTime);
                DateTime cTIme = Util.GetDateTimeFrom1970Ticks(Util.GetCurServerTime);
                int leftT = 0;
                TimeSpan timeSpan = cTIme.Subtract(sTime);
                leftT = (int)timeSpan.TotalSeconds;
                // Unlock point in minutes since the start, always 1440 * curDay; for curDay 2 it
                // is 1440 + 1440 = 2880 minutes, or 172800 seconds, which is compared against
                // elapsed seconds.
                int allLeftTime = 24 * 60 + (parentUI.curDay - 1) * 24 * 60;
                if (leftT >= allLeftTime * 60)
                {
                    // The flag is cleared before calling the panel, so the panel is asked to open
                    // the slot only once and the countdown stops.
                    isNextDay = false;
                    parentUI.OpenDaySlot();
                }
                else
                {
                    int leftTS = allLeftTime * 60 - leftT;
                    // Splits the remaining seconds into two-digit fields; for leftTS 3725 it gives
                    // h 1, mi (3725 - 3600) / 60 = 2, s 5, shown as "01", "02", "05". Hours are
                    // not wrapped, so they can exceed 23.
                    int h = leftTS / 60 / 60;
                    string hStr = h.ToString();
                    int mi = (leftTS - h * 60 * 60) / 60;
                    string miStr = mi.ToString();
                    int s = (leftTS % 3600) % 60;
                    string sStr = s.ToString();
                    if (h < 10)
                    {
                        hStr = "0" + hStr;
                    }
                    if (mi < 10)
                    {
                        miStr = "0" + miStr;
                    }
                    if (s < 10)
                    {
                        sStr = "0" + sStr;
                    }
                    leftTimeText.text = string.Format(LanguageManager.Instance.GetLanguageStr("sevenday_opencondition"), hStr, miStr, sStr);
                }
            }

        }
        private void OnDestroy()
        {
            btn.onClick.RemoveListener(ClickDayBtn);
        }

        public void Reset(int index)
        {
            dayId = index;
            dayText.text = string.Format(LanguageManager.Instance.GetLanguageStr("sevenday_day"), dayId.ToString());
            selectDayText.text = string.Format(LanguageManager.Instance.GetLanguageStr("sevenday_day"), dayId.ToString());
            underDayText.text = string.Format(LanguageManager.Instance.GetLanguageStr("sevenday_day"), dayId.ToString());
            curDayImage.SetActive(false);
            isNextDay = false;
            ResetLeftTime();
        }

        public void ResetLeftTime()
        {
            // Set again on every refresh, so a slot stops counting down as soon as curDay moves
            // past it.
            isNextDay = dayId == parentUI.curDay + 1;
            if (dayId <= parentUI.curDay)
            {
                btn.enabled = true;
                btn.gameObject.SetActive(true);
            }
            else
            {
                // Later days hide both the button and the current-day marker.
                btn.enabled = false;
                btn.gameObject.SetActive(false);
                curDayImage.gameObject.SetActive(false);
            }
        }

        private void ClickDayBtn()
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            // The sound event goes out first, then the panel handles the selection.
            parentUI.SelectDaySlot(dayId);
        }
    }
}
