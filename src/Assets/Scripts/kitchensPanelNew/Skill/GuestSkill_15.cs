/*
 * Hides and re-shows a guest's need panel in a repeating cycle once food is first needed. The
 * panel hides parameter_1 seconds after the start, reappears parameter_2 seconds later, and the
 * cycle restarts until disposal cancels both pending calls.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Audio;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    //一段时间不加载食物
    public class GuestSkill_15 : GuestSkillBase
    {
        protected override bool CheckSkillStart(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.FoodNeedOpen)
            {
                return true;
            }
            return false;
        }
        protected override void DoSkill(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas)
        {
            SkillStart();
            // Completion is reported at once, while the scheduled hide and show calls keep running
            // on their own.
            DoCompleteAction();
        }

        void SkillStart()
        {
            // ShowAction calls back into this method, and that call is what keeps the cycle going.
            Invoke("HideAction", mSkillData.parameter_1);
        }

        void HideAction()
        {
            mClientItem.SetNeedPanelVisible(false);
            CancelInvoke("HideAction");
            Invoke("ShowAction", mSkillData.parameter_2);
        }
        void ShowAction()
        {
            mClientItem.SetNeedPanelVisible(true);
            CancelInvoke("ShowAction");
            SkillStart();
        }

        protected override void ItemDispose()
        {
            // Both calls are cancelled because either one may be pending, depending on where in
            // the cycle disposal happens.
            CancelInvoke("HideAction");
            CancelInvoke("ShowAction");
        }
    }
}
