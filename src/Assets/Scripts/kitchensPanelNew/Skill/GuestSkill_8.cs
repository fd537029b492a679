/*
 * On client creation, appends parameters 1, 2 and 3 in that order to the client's food need list,
 * then completes.
 */
namespace Assets.Scripts.kitchensPanelNew.Skill
{
    using Assets.Scripts.KitchensPanelClient;

    public class GuestSkill_8 : GuestSkillBase
    {
        protected override bool CheckSkillStart(EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == EnumTrackEvent.ClientCreate) return true;
            return false;
        }

        protected override void DoSkill(EnumTrackEvent trackevent, object[] datas)
        {
            // Three entries are added on each run, so a second run would add three more.
            base.mClientItem.foodNeedNumList.Add(base.mSkillData.parameter_1);
            base.mClientItem.foodNeedNumList.Add(base.mSkillData.parameter_2);
            base.mClientItem.foodNeedNumList.Add(base.mSkillData.parameter_3);
            base.DoCompleteAction();
        }
    }
}
