/*
 * Shows or hides a tip marker from the handbook check on the player's illus data, rechecking each
 * time the TipPointHandbook event fires.
 */
using Assets.Scripts.Event;
using UnityEngine;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;

namespace Assets.Scripts.TipPoint
{
    public class TipPointHandbook : TipPointBase
    {
        protected override void OnEnableDo()
        {
            base.OnEnableDo();
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.TipPointHandbook, OnTipPointHandbookCall);
        }

        void OnTipPointHandbookCall(CoreEvent<bool> e)
        {
            CheckState();
        }

        /// <summary>
        /// Removing the same method that OnEnableDo added keeps disabled markers from reacting. The
        /// callback ignores the event's bool value.
        /// </summary>
        protected override void OnDisableDo()
        {
            base.OnDisableDo();
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.TipPointHandbook, OnTipPointHandbookCall);
        }

        protected override void CheckState()
        {
            if(TSingleBehaviour<GameDataManager>.Instance.ExUserData.illus.CheckHandbookTipPoint())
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
