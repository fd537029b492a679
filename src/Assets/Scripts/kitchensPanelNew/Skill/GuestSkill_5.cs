/*
 * On a failed food completion, plays the client's skill animation and completes the skill after
 * parameter_1 seconds.
 */
namespace Assets.Scripts.kitchensPanelNew.Skill
{
    using Assets.Scripts.KitchensPanelClient;

    public class GuestSkill_5 : GuestSkillBase
    {
        protected override bool CheckSkillStart(EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == EnumTrackEvent.FailCompleteFood) return true;
            return false;
        }

        protected override void DoSkill(EnumTrackEvent trackevent, object[] datas)
        {
            base.mClientViewItem.PlaySkillAni();
            // parameter_1 is the delay in seconds before SkillComplete runs.
            base.Invoke("SkillComplete", base.mSkillData.parameter_1);
        }

        private void SkillComplete()
        {
            base.DoCompleteAction();
        }

        protected override void ItemDispose()
        {
            // Cancels a pending completion so it cannot fire after disposal.
            base.CancelInvoke("SkillComplete");
            base.ItemDispose();
        }
    }
}
