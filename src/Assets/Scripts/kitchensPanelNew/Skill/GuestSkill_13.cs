/*
 * On the CompleteAllFood track event, adds a BufSinger buff to the operation panel, configured by
 * the skill's three parameters, only when the guest's ClientProgressValue is above 0.5; the
 * completion action runs either way.
 */
using Assets.Scripts.KitchensPanelClient.Buf;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    /// <summary>
    /// 街头歌手-提升全场满意度
    /// </summary>
    public class GuestSkill_13 : GuestSkillBase
    {
        protected override bool CheckSkillStart(KitchensPanelClient.EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == KitchensPanelClient.EnumTrackEvent.CompleteAllFood)
                return true;
            return false;
        }
        /// <summary>
        /// 提升全场满意度
        /// </summary>
        protected override void DoSkill(KitchensPanelClient.EnumTrackEvent trackevent, object[] datas)
        {
            // The comparison is strict, so a progress of exactly 0.5 adds no buff.
            if (mClientItem.ClientProgressValue > 0.5f)
            {
                Debug.Log("提升全场的满意度！");
                mOprationPanel.AddBuf<BufSinger>(mSkillData.parameter_1,mSkillData.parameter_2,mSkillData.parameter_3);
            }
            DoCompleteAction();
        }
    }
}
