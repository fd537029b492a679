/*
 * Each time the client completes all food, up to parameter_1 times per item, this skill plays the
 * food-finish sound and a happy animation, and two seconds later clears the client's received
 * count and gives it a new food list. Disposal cancels that pending change and resets the use
 * count.
 */
namespace Assets.Scripts.kitchensPanelNew.Skill
{
    using Assets.Scripts.FrameWork.Managers;
    using Assets.Scripts.FrameWork.Managers.Audio;
    using Assets.Scripts.KitchensPanelClient;
    using UDCore.UD;
    using UDCore.UD.Unity;
    using UnityEngine;

    public class GuestSkill_3 : GuestSkillBase
    {
        /// <summary>
        /// Number of activations so far; CheckSkillStart compares it with parameter_1, so with
        /// parameter_1 = 2 the third CompleteAllFood is ignored.
        /// </summary>
        private int mParameterSkillNum;

        protected override bool CheckSkillStart(EnumTrackEvent trackevent, object[] datas = null)
        {
            if ((trackevent == EnumTrackEvent.CompleteAllFood) && (this.mParameterSkillNum < base.SkillData.parameter_1))
            {
                return true;
            }
            return false;
        }

        protected override void DoSkill(EnumTrackEvent trackevent, object[] datas)
        {
            this.mParameterSkillNum++;
            TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_theme_foodfinish);
            // The animation is skipped while the client is being destroyed or has no graphic
            // target.
            if (!base.mClientItem.IsDestroying && (base.mClientViewItem.GraphicTarget != null))
            {
                base.mClientViewItem.playAnimationHappy(base.mClientViewItem.GraphicTarget.AnimationState.ToString());
            }
            // CommonChangeFood runs by name after a 2 second delay through Unity's Invoke.
            base.Invoke("CommonChangeFood", 2f);
        }

        /// <summary>
        /// Clears the count of food received before the food list is replaced.
        /// </summary>
        private void CommonChangeFood()
        {
            base.mClientItem.ClearClientGetCount();
            base.mClientItem.ChangeClienFoodList();
        }

        protected override void ItemDispose()
        {
            // Cancels a change still pending, so a disposed item never changes food afterwards.
            base.CancelInvoke("CommonChangeFood");
            this.mParameterSkillNum = 0;
            base.ItemDispose();
        }
    }
}
