/*
 * The first time a guest finishes all its food, this checks whether its satisfaction percent falls
 * within the first SatisfactionValue range. If it does, the code plays a sound and a happy
 * animation, then two seconds later resets the guest's received count and gives it a new food
 * list. Completion is reported only when that path is not taken, and later CompleteAllFood events
 * skip the check and complete at once.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
using UDCore.UD.Single;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    public class GuestSkill_21 : GuestSkillBase
    {
        protected override bool CheckSkillStart(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == Assets.Scripts.KitchensPanelClient.EnumTrackEvent.CompleteAllFood)
            {
                return true;
            }
            return false;
        }
        //是否已经跳过技能
        bool mHaveTrackSkill;
        protected override void DoSkill(Assets.Scripts.KitchensPanelClient.EnumTrackEvent trackevent, object[] datas)
        {
            bool isSkill = false;
            if (!mHaveTrackSkill)//第一次触发时记录 第二次触发就不做
            {
                mHaveTrackSkill = true;
                // ClientProgressValue 0.734 gives 73, which passes a range of [60, 80] because
                // both ends are inclusive.
                var sp = (int)(mClientItem.ClientProgressValue * 100);
                if (SatisfactionValue.Count > 0)
                {
                    var sv = SatisfactionValue[0];
                    if (sp >= sv[0] && sp <= sv[1])
                    {
                        FmodManager.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_theme_foodfinish);
                        // The animation is skipped for a guest that is already being destroyed,
                        // but the delayed food change is still scheduled.
                        if (!mClientItem.IsDestroying)
                        {
                            if (mClientViewItem.GraphicTarget != null)
                            {
                                mClientViewItem.playAnimationHappy(mClientViewItem.GraphicTarget.AnimationState.ToString());
                            }
                        }
                        Invoke("CommonChangeFood", 2);
                        // This marks the delayed change as pending so that DoCompleteAction is
                        // held back.
                        isSkill = true;
                    }
                }
            }
            if (!isSkill)
            {
                DoCompleteAction();
            }
        }

        void CommonChangeFood()
        {
            mClientItem.ClearClientGetCount();
            mClientItem.ChangeClienFoodList();
            mClientItem.efCtr.PlayFxHappy();
        }

        protected override void ItemDispose()
        {
            // Cancelling here keeps the delayed food change from running after the item is
            // disposed.
            CancelInvoke("CommonChangeFood");
            base.ItemDispose();
        }
    }
}
