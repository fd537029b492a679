/*
 * Shows or hides a tip marker from the customer check on the player's illus data, rechecking on
 * each TipPointHandbook_customer event.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;

namespace Assets.Scripts.TipPoint
{
    public class TipPointHandbook_Customer : TipPointBase
    {
        protected override void OnEnableDo()
        {
            base.OnEnableDo();
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.TipPointHandbook_customer, OnTipPointHandbookCustomerCall);
        }

        void OnTipPointHandbookCustomerCall(CoreEvent<bool> e)
        {
            CheckState();
        }
        /// <summary>
        /// The listener is removed with the same event type and method it was added with, so a
        /// disabled marker no longer runs CheckState. The event's bool is never read.
        /// </summary>
        protected override void OnDisableDo()
        {
            base.OnDisableDo();
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.TipPointHandbook_customer, OnTipPointHandbookCustomerCall);
        }
        protected override void CheckState()
        {
            if (TSingleBehaviour<GameDataManager>.Instance.ExUserData.illus.CheckCustomerTipPoint())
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
