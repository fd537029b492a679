/*
 * Fallback skill that never starts and does nothing when run.
 */
namespace Assets.Scripts.kitchensPanelNew.Skill
{
    using Assets.Scripts.KitchensPanelClient;

    public class GuestSkill_Default : GuestSkillBase
    {
        protected override void DoSkill(EnumTrackEvent trackevent, object[] datas)
        {
        }
        protected override bool CheckSkillStart(EnumTrackEvent trackevent, object[] datas = null)
        {
            // Returns false for every event, so DoSkill is never reached through this check.
            return false;
        }
    }
}
