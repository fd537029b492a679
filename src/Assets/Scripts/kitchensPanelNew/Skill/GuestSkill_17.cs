/*
 * Each time the guest gets food, this asks the client item to recompute its lock status, and
 * SequenceOrder reports true. No completion is reported from DoSkill.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Audio;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    //不满足顺序环境
    public class GuestSkill_17 : GuestSkillBase
    {
        public override bool SequenceOrder { get { return true; } }
        protected override bool CheckSkillStart(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.GetFood)
            {
                return true;
            }
            return false;
        }
        protected override void DoSkill(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas)
        {
            // This runs on every GetFood event, not only the first one.
            mClientItem.UpdateLockStatus();
        }
    }
}
