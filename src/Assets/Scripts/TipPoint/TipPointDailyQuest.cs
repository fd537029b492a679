/*
 * Shows or hides a tip marker depending on whether the daily quest data reports a finished quest,
 * rechecking on each TipPointDailyQuest event.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.TipPoint
{
    public class TipPointDailyQuest : TipPointBase
    {

        /// <summary>
        /// The listener exists only between enable and disable, and the event's bool payload is
        /// ignored; every event just reruns CheckState.
        /// </summary>
        protected override void OnEnableDo()
        {
            base.OnEnableDo();
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.TipPointDailyQuest, OnTipPointDailyQuestCall);
        }

        protected override void OnDisableDo()
        {
            base.OnDisableDo();
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.TipPointDailyQuest, OnTipPointDailyQuestCall);
        }
        void OnTipPointDailyQuestCall(CoreEvent<bool> e)
        {
            CheckState();
        }
        protected override void CheckState()
        {
            if (TSingleBehaviour<GameDataManager>.Instance.GetDataDailyQuest.CheckFinishQuest())
            {
                OpenTip();
            }
            else
            {
                CloseTip();
            }
        }

    }
}
