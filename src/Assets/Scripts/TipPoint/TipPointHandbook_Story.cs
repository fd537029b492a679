/*
 * Shows or hides a tip marker from the story check on the player's illus data, rechecking each
 * time the TipPointHandbook_story event fires.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.TipPoint
{
    public class TipPointHandbook_Story : TipPointBase
    {
        protected override void OnEnableDo()
        {
            base.OnEnableDo();
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.TipPointHandbook_story, OnTipPointHandbookStoryCall);
        }

        void OnTipPointHandbookStoryCall(CoreEvent<bool> e)
        {
            CheckState();
        }

        /// <summary>
        /// Removes the listener that OnEnableDo added, so a disabled marker stops rechecking. The
        /// event's bool value is ignored and only triggers CheckState.
        /// </summary>
        protected override void OnDisableDo()
        {
            base.OnDisableDo();
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.TipPointHandbook_story, OnTipPointHandbookStoryCall);
        }
        protected override void CheckState()
        {
            if (TSingleBehaviour<GameDataManager>.Instance.ExUserData.illus.CheckStoryTipPoint())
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
