/*
 * Shows or hides a tip marker from the seven-day quest check on the player's data, rechecking on
 * each TipPointSevenDay event.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;

namespace Assets.Scripts.TipPoint
{ 

    public class TipPointSevenDay : TipPointBase
    {
        protected override void OnEnableDo()
        {
            base.OnEnableDo();
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.TipPointSevenDay, OnTipPointSevenDayCall);
        }

        void OnTipPointSevenDayCall(CoreEvent<bool> e)
        {
            CheckState();
        }

        /// <summary>
        /// The listener lives only while the object is enabled, and the callback ignores the
        /// event's bool, simply rerunning CheckState.
        /// </summary>
        protected override void OnDisableDo()
        {
            base.OnDisableDo();
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.TipPointSevenDay, OnTipPointSevenDayCall);
        }

        protected override void CheckState()
        {
            if (TSingleBehaviour<GameDataManager>.Instance.ExUserData.sevenDayQuest.CheckRedPoint())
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
