/*
 * On every GetFood event, adds tip count to the client when the served value, scaled to a whole
 * percentage, falls inside the first satisfaction range.
 */
namespace Assets.Scripts.kitchensPanelNew.Skill
{
    using Assets.Scripts.KitchensPanelClient;

    public class GuestSkill_30 : GuestSkillBase
    {
        protected override bool CheckSkillStart(EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == EnumTrackEvent.GetFood) return true;
            return false;
        }

        protected override void DoSkill(EnumTrackEvent trackevent, object[] datas)
        {
            if (trackevent == EnumTrackEvent.GetFood)
            {
                // datas[0] must be a boxed float and datas[2] a boxed int, or the casts throw.
                var arg = (float) datas[0];
                var value = (int) (arg*100);
                if (base.SatisfactionValue.Count > 0)
                {
                    var num2 = base.SatisfactionValue[0];
                    // Both bounds are inclusive, e.g. 0.9 gives 90, which matches {90, 100}.
                    if ((value >= num2[0]) && (value <= num2[1]))
                    {
                        base.mClientItem.AddTipCount((int) datas[2], base.mSkillData.parameter_1);
                    }
                }
            }
        }
    }
}
