/*
 * On the CompleteAllFood track event, changes the level's time by the skill's first parameter
 * through the operation panel's ChangeGameTime when the guest's ClientProgressValue exceeds 0.5,
 * then runs the completion action regardless.
 */
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    /// <summary>
    /// 格拉姆-增加游戏时间
    /// </summary>
    public class GuestSkill_14 : GuestSkillBase
    {
        protected override bool CheckSkillStart(KitchensPanelClient.EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == KitchensPanelClient.EnumTrackEvent.CompleteAllFood)
                return true;
            return false;
        }
        protected override void DoSkill(KitchensPanelClient.EnumTrackEvent trackevent, object[] datas)
        {
            // The comparison is strict, so at exactly 0.5 the time is left unchanged.
            if (mClientItem.ClientProgressValue > 0.5f)
            {
                AddTime();
            }
            DoCompleteAction();
        }

        /// <summary>
        /// 增加关卡的时间
        /// </summary>
        private void AddTime()
        {
            Debug.Log("增加关卡的时间！");
            int time = SkillData.parameter_1;
            mOprationPanel.ChangeGameTime(time);
        }
    }
}
