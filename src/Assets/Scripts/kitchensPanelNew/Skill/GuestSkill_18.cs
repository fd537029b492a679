/*
 * On each food delivery, this rolls a tip chance from datas[0] against parameter_2 and, on
 * success, adds parameter_1 through AddTipCount with datas[2].
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Audio;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    //小费概率增加
    public class GuestSkill_18 : GuestSkillBase
    {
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
            // The fraction is scaled to a percent and truncated, so 0.349 becomes 34. With
            // parameter_2 = 35 that passes, while 0.35 gives 35 and fails.
            if ((int)((float)datas[0] * 100) < mSkillData.parameter_2)
            {
                mClientItem.AddTipCount((int)datas[2], mSkillData.parameter_1);
            }
        }
    }
}
