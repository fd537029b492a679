/*
 * When a client completes all food with a progress percentage inside the first satisfaction range,
 * this skill dispatches an event carrying this skill's id and the prop id from parameter_1 so the
 * main kitchen UI can catch a skill prop. It completes whether or not the event was sent.
 */
namespace Assets.Scripts.kitchensPanelNew.Skill
{
    using Assets.Scripts.Event;
    using Assets.Scripts.KitchensPanelClient;
    using Assets.Scripts.kitchensPanelNew.SkillProp;

    public class GuestSkill_32 : GuestSkillBase
    {
        protected override bool CheckSkillStart(EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == EnumTrackEvent.CompleteAllFood) return true;
            return false;
        }

        protected override void DoSkill(EnumTrackEvent trackevent, object[] datas)
        {
            var value = (int) (base.mClientItem.ClientProgressValue*100);
            if (base.SatisfactionValue.Count > 0)
            {
                var num2 = base.SatisfactionValue[0];
                if ((value >= num2[0]) && (value <= num2[1]))
                {
                    // The event payload pairs this skill's id with the prop id from parameter_1.
                    var data = new SkillPropData
                    {
                        skillId = base.SkillID,
                        skillPropId = base.mSkillData.parameter_1
                    };
                    // Listeners of ET_KitchensMainUiCatchSkillProp receive the data; nothing here
                    // waits for them.
                    EventMgr.Instance.DispatchEvent(new CoreEvent<SkillPropData>(EnumEventType.ET_KitchensMainUiCatchSkillProp, data));
                }
            }
            base.DoCompleteAction();
        }
    }
}
