/*
 * Drives an advert tip marker from the player's advert data: once the ad count reaches its limit
 * the marker is hidden, otherwise it is shown at once or after a cooldown. CheckState runs on each
 * TipPointAdvert event. When a cooldown is pending, it arms Update to poll server time each frame
 * until the target passes.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Utils;
using DG.Tweening;
using System;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.TipPoint
{
    public class TipPointAdvert : TipPointBase
    {

        private bool isUpdate = false;
        private int leftTime;
        private DateTime dtTarget;



        /// <summary>
        /// Tracks whether the marker counts as shown, so DoCloseTip calls CloseTip once rather than
        /// on every frame of a countdown.
        /// </summary>
        bool isShow;

        void Update()
        {
            if (isUpdate)
            {
                var dtCur = Util.GetDateTimeFrom1970Ticks(Util.GetCurServerTime);
                // TotalSeconds is cut toward zero, so 0.7 seconds left becomes 0 and opens the
                // tip.
                if ((int)dtTarget.Subtract(dtCur).TotalSeconds <= 0)
                {
                    isUpdate = false;
                    DoOpenTip();
                }
                else
                    DoCloseTip();
            }
        }

        protected override void OnEnableDo()
        {
            // Cleared before the base enable logic so a countdown armed before the object was
            // disabled does not resume on its own.
            isUpdate = false;
            base.OnEnableDo();
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.TipPointAdvert, OnTipPointAdvertCall);
        }

        void OnTipPointAdvertCall(CoreEvent<bool> e)
        {
            CheckState();
        }

        protected override void OnDisableDo()
        {
            base.OnDisableDo();
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.TipPointAdvert, OnTipPointAdvertCall);
        }

        protected override void CheckState()
        {
            if (TSingleBehaviour<GameDataManager>.Instance.ExUserData.advert.GetCurAdNumber() >= TSingleBehaviour<GameDataManager>.Instance.ExUserData.advert.GetAdNum())
            {
                isShow = true;
                DoCloseTip();
                return;
            }

            leftTime = TSingleBehaviour<GameDataManager>.Instance.ExUserData.advert.GetCoolDownTime();

            if (leftTime == 0)
            {
                DoOpenTip();
                return;
            }

            // The cooldown value goes through the same conversion as the server time, so it is
            // read as a moment in time, not a duration. Setting isShow lets the next Update's
            // DoCloseTip really hide the tip.
            dtTarget = Util.GetDateTimeFrom1970Ticks(leftTime);
            isShow = true;
            isUpdate = true;
        }

        void DoOpenTip()
        {
            isShow = true;
            OpenTip();
        }

        void DoCloseTip()
        {
            if (isShow)
            {
                isShow = false;
                CloseTip();
            }
        }
    }
}
