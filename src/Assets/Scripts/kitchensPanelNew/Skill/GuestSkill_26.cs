/*
 * Toggles the guest's speed effect: creation turns it on, and reaching the target point turns it
 * off. Completion is reported after each of these events, and CheckSkillStart rejects all others.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Audio;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    //急速_自己
    public class GuestSkill_26 : GuestSkillBase
    {
        protected override bool CheckSkillStart(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.ClientCreate)
            {
                return true;
            }
            if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.ClientMoveTargetPoint)
            {
                return true;
            }
            return false;
        }
        protected override void DoSkill(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas)
        {
            // Each event matches only one of the two branches, since CheckSkillStart admits just
            // these two events.
            if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.ClientCreate)
            {
                mClientItem.efCtr.PlayFxSpeed(true);
            }
            if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.ClientMoveTargetPoint)
            {
                mClientItem.efCtr.PlayFxSpeed(false);
            }
            DoCompleteAction();
        }
        protected override void ItemDispose()
        {
            base.ItemDispose();
        }
    }
}
