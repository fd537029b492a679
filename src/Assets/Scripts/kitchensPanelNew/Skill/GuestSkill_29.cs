/*
 * When a client completes all food, the client's progress is compared as a whole percentage with
 * the first satisfaction range, and on a match the panel runs this skill's type with parameter_1
 * for the client's index. The skill always completes, whether or not the range matched.
 */
namespace Assets.Scripts.kitchensPanelNew.Skill
{
    using System;
    using Assets.Scripts.KitchensPanelClient;

    public class GuestSkill_29 : GuestSkillBase
    {
        protected override bool CheckSkillStart(EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == EnumTrackEvent.CompleteAllFood) return true;
            return false;
        }

        protected override void DoSkill(EnumTrackEvent trackevent, object[] datas)
        {
            // Truncated percentage, e.g. progress 0.499 gives 49.
            var value = (int)(base.mClientItem.ClientProgressValue * 100);
            if (base.SatisfactionValue.Count > 0)
            {
                var num2 = base.SatisfactionValue[0];
                if ((value >= num2[0]) && (value <= num2[1]))
                {
                    this.mOprationPanel.ExcuteSkill(base.mClientItem.ClientIndex, base.mSkillData.Type, base.mSkillData.parameter_1);
                }
            }
            base.DoCompleteAction();
        }

        protected override void ItemDispose()
        {
            base.ItemDispose();
        }
    }
}
