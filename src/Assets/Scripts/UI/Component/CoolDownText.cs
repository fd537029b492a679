/*
 * Counts down to a target time on a Text, redrawing every frame from the server clock. ResetTime
 * sets the target and an end callback and starts the count. Update shows days and hours for a day
 * or more, and hh:mm:ss below that. On reaching zero it shows 00:00:00, calls the callback once
 * and stops, while Stop halts it without calling back.
 */
using Assets.Scripts.Utils;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component
{
    public class CoolDownText : MonoBehaviour
    {
        [HideInInspector]
        public Text text;

        //更新状态
        private bool isUpdate;
        //预期时间
        private int targetTime;

        private DateTime dtTarget;

        private int curTime;

        private Action endCallBack;

        private void Awake()
        {
            text = GetComponent<Text>();
            isUpdate = false;
        }

        private void Update()
        {
            if (isUpdate)
            {
                // Both now and the target go through GetDateTimeFrom1970Ticks, so they share one
                // base; the gap is truncated to whole seconds.
                var curTimeDt = Util.GetDateTimeFrom1970Ticks(Util.GetCurServerTime);

                int intervalInteger;
                TimeSpan intervalTs = dtTarget.Subtract(curTimeDt);
                intervalInteger = (int)intervalTs.TotalSeconds;
                if (intervalInteger <= 0)
                {
                    text.text = "00:00:00";
                    if (endCallBack != null)
                    {
                        endCallBack();
                    }
                    // Clearing the flag keeps the callback from firing again on later frames.
                    isUpdate = false;
                    return;
                }

                int day = intervalInteger / 24 / 60 / 60;
                string dayStr = day.ToString();
                int hour = (intervalInteger - day * 24 * 60 * 60) / 60 / 60;
                string hourStr = hour.ToString();
                // Minutes are shown only when day is 0, so days need not be taken out here.
                int minute = (intervalInteger - hour * 60 * 60) / 60;
                string minuteStr = minute.ToString();
                // Example: 3725 seconds gives hour 1, minute (3725-3600)/60 = 2 and second 5,
                // shown as 01:02:05.
                int second = intervalInteger % 3600 % 60;
                string secondStr = second.ToString();
                if (day > 0)
                {
                    if (hour < 10)
                    {
                        hourStr = "0" + hourStr;
                    }
                    // Example: 90061 seconds is 1 day 1 hour, shown as 1D 01 H; minutes and
                    // seconds are dropped.
                    text.text = dayStr + "D " + hourStr + " H";
                }
                else
                {
                    if (hour < 10)
                    {
                        hourStr = "0" + hourStr;
                    }
     
                    if (minute < 10)
                    {
                        minuteStr = "0" + minuteStr;
                    }

                    if (second < 10)
                    {
                        secondStr = "0" + secondStr;
                    }

                    text.text = hourStr + ":" + minuteStr + ":" + secondStr;
                }          
            }
        }

        public void ResetTime(int target, Action callBack)
        {
            targetTime = target;
            endCallBack = callBack;
            // target is converted with the same helper as the server time, so it must use the same
            // unit and base.
            dtTarget = Util.GetDateTimeFrom1970Ticks(targetTime);
            isUpdate = true;
        }

        public void Stop()
        {
            // Stops updating without calling the end callback; the text keeps its last value.
            isUpdate = false;
        }
    }
}
