/*
 * Once food is needed, this skill runs the panel's skill for this client every parameter_2
 * seconds, starting at once, until the client is no longer in or the item is disposed.
 */
namespace Assets.Scripts.kitchensPanelNew.Skill
{
    using System;
    using Assets.Scripts.KitchensPanelClient;

    public class GuestSkill_7 : GuestSkillBase
    {
        protected override bool CheckSkillStart(EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == EnumTrackEvent.FoodNeedOpen) return true;
            return false;
        }

        protected override void DoSkill(EnumTrackEvent trackevent, object[] datas)
        {
            // First call has no delay; later calls repeat every parameter_2 seconds.
            base.InvokeRepeating("skill_Comp", 0f, base.mSkillData.parameter_2);
        }

        private void skill_Comp()
        {
            // The repeat stops itself on the first tick after the client leaves.
            if (!base.mClientItem.isIn)
            {
                base.CancelInvoke("skill_Comp");
            }
            else
            {
                base.mOprationPanel.ExcuteSkill(base.mClientItem.ClientIndex, base.mSkillData.Type, base.mSkillData.parameter_1);
            }
        }

        protected override void ItemDispose()
        {
            base.CancelInvoke("skill_Comp");
            base.ItemDispose();
        }
    }
}
