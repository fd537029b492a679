/*
 * Shows or hides a tip marker from the reward check on the player's illus data, rechecking on each
 * TipPointHandbook_main event.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.TipPoint
{
    public class TipPointHandbook_Main : TipPointBase
    {
        protected override void OnEnableDo()
        {
            base.OnEnableDo();
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.TipPointHandbook_main, OnTipPointHandbookRewardCall);
        }
        void OnTipPointHandbookRewardCall(CoreEvent<bool> e)
        {
            CheckState();
        }
        /// <summary>
        /// The handler is added on enable and removed here with the same event type, so only
        /// enabled markers respond. The bool payload plays no part in the result.
        /// </summary>
        protected override void OnDisableDo()
        {
            base.OnDisableDo();
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.TipPointHandbook_main, OnTipPointHandbookRewardCall);
        }
        protected override void CheckState()
        {
            if (TSingleBehaviour<GameDataManager>.Instance.ExUserData.illus.CheckRewardTipPoint())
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
