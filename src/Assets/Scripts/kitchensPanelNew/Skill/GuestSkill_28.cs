/*
 * Guest skill that reacts to two events: on ClientCreate it applies a satisfaction buff through
 * BufCtrl and an effect on this client's effect counter, then refreshes the panel's down speed; on
 * GetFood it adds tip count when the served value, as a whole percentage, lies in the first
 * satisfaction range. The buff id from creation is kept so ItemDispose can revert that buff and
 * refresh the speed again.
 */
namespace Assets.Scripts.kitchensPanelNew.Skill
{
    using Assets.Scripts.FrameWork.Managers;
    using Assets.Scripts.KitchensPanelClient;
    using Assets.Scripts.KitchensPanelClient.Buf;
    using UDCore.UD;
    using UnityEngine;

    public class GuestSkill_28 : GuestSkillBase
    {
        /// <summary>
        /// Id returned by ChangeBufStatisfaction; ItemDispose passes it to BackChangeBuf to undo
        /// the buff.
        /// </summary>
        private int allSpeedId;
        /// <summary>
        /// Id returned by AddEffect for the effect placed on this client.
        /// </summary>
        private int selfSpeedId;

        /// <summary>
        /// ClientCreate always starts the skill; GetFood starts it only when a first satisfaction
        /// range exists and contains the value.
        /// </summary>
        protected override bool CheckSkillStart(EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == EnumTrackEvent.ClientCreate) return true;
            if (trackevent == EnumTrackEvent.GetFood)
            {
                var arg = (float) datas[0];
                // The float is scaled by 100 and truncated, e.g. 0.856 gives 85, which passes a
                // range of {80, 100} because both bounds are inclusive.
                var value = (int) (arg*100);
                if (base.SatisfactionValue.Count > 0)
                {
                    var num2 = base.SatisfactionValue[0];
                    if ((value >= num2[0]) && (value <= num2[1]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        protected override void DoSkill(EnumTrackEvent trackevent, object[] datas)
        {
            if (trackevent == EnumTrackEvent.ClientCreate)
            {
                // The buff values come from skillOrderValue[1][1], and the effect below uses row
                // 0; both rows must exist or the lookup throws.
                this.allSpeedId = BufCtrl.Instance.ChangeBufStatisfaction(this.GetType().Name, -1000,
                    skillOrderValue[1][1]);
                Debug.LogError("设置一个全局的BUF:" + this.allSpeedId);
                this.selfSpeedId = this.mClientItem.efValueCounter.AddEffect(this.GetType().Name,
                    skillOrderValue[0][0], skillOrderValue[0][1], this.mSkillData.parameter_1);
                
              this.mOprationPanel.UpdateDownSpeed();
            }
            // Tips are added only when the event carries exactly three items, with the tip base at
            // index 2.
            if ((trackevent == EnumTrackEvent.GetFood) && ((datas != null) && (datas.Length == 3)))
            {
                this.mClientItem.AddTipCount((int) datas[2], this.mSkillData.parameter_1);
            }
            base.DoCompleteAction();
        }

        protected override void ItemDispose()
        {
            if (BufCtrl.Instance != null)
            {
                // Skipped when BufCtrl has no instance, so the buff is then left in place.
                BufCtrl.Instance.BackChangeBuf(this.allSpeedId);
                this.mOprationPanel.UpdateDownSpeed();
            }
            base.ItemDispose();
        }
    }
}
