/*
 * Shows or hides a tip marker depending on whether the mail data reports new mail, rechecking on
 * each TipPointEmail event.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.TipPoint
{
    public class TipPointMail : TipPointBase
    {

        protected override void OnEnableDo()
        {
            base.OnEnableDo();
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.TipPointEmail, OnTipPointMailCall);
        }
        void OnTipPointMailCall(CoreEvent<bool> e)
        {
            CheckState();
        }
        /// <summary>
        /// Pairs with the subscription in OnEnableDo so only enabled markers react. The event's
        /// bool is never read, and every event just reruns CheckState.
        /// </summary>
        protected override void OnDisableDo()
        {
            base.OnDisableDo();
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.TipPointEmail, OnTipPointMailCall);
        }

        protected override void CheckState()
        {
            if (TSingleBehaviour<GameDataManager>.Instance.GetDataMail.CheckNewMail())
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
