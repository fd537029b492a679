/*
 * When a client completes all food, asks the level manager to add a client using parameter_1, then
 * completes the skill at once.
 */
namespace Assets.Scripts.kitchensPanelNew.Skill
{
    using Assets.Scripts.FrameWork.Managers;
    using Assets.Scripts.KitchensPanelClient;
    using UDCore.UD;
    using UDCore.UD.Unity;

    public class GuestSkill_6 : GuestSkillBase
    {
        protected override bool CheckSkillStart(EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == EnumTrackEvent.CompleteAllFood) return true;
            return false;
        }

        protected override void DoSkill(EnumTrackEvent trackevent, object[] datas)
        {
            // The level manager is reached through its TSingleBehaviour singleton.
            TSingleBehaviour<GameLevelManagerNew>.Instance.AddClient(base.SkillData.parameter_1, true, null);
            base.DoCompleteAction();
        }
    }
}
