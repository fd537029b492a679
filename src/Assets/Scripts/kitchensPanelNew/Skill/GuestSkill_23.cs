/*
 * When a guest completes all its food, this checks whether its satisfaction percent lies within
 * the first SatisfactionValue range. If it does, the operation panel turns the guest's food need
 * into an "anything" need. Completion is reported whether or not that happened.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Audio;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    //1:激情订单 一定区间内做完所有菜,剩余食欲为0，执行if,done
    public class GuestSkill_23 : GuestSkillBase
    {
        protected override bool CheckSkillStart(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.CompleteAllFood)
            {
                return true;
            }
            return false;
        }
        protected override void DoSkill(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas)
        {
            // The percent is truncated, so 0.999 gives 99. Both range ends are inclusive, so a
            // range of [0, 99] accepts it.
            var sp = (int)(mClientItem.ClientProgressValue * 100);
            if (SatisfactionValue.Count > 0)
            {
                var sv = SatisfactionValue[0];
                if (sp >= sv[0] && sp <= sv[1])
                {
                    mOprationPanel.ChangeNeedFood2Anything(mClientItem.ClientIndex);
                }
            }
            DoCompleteAction();
        }
        protected override void ItemDispose()
        {
            base.ItemDispose();
        }
    }
}
