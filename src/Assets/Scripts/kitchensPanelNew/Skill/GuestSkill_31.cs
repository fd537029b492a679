/*
 * When a client completes all food and its progress as a whole percentage lies in the first
 * satisfaction range, this skill shows an add-time effect at the client's special transform on the
 * main kitchen UI and adds parameter_1 to the level's game time. The skill completes in every
 * case.
 */
namespace Assets.Scripts.kitchensPanelNew.Skill
{
    using Assets.Scripts.Event;
    using Assets.Scripts.KitchensPanelClient;
    using Assets.Scripts.UI;
    using Assets.Scripts.UI.Data;
    using Assets.Scripts.kitchensPanel;
    using FrameWork.Managers;
    using UDCore.UD;
    using UnityEngine;

    public class GuestSkill_31 : GuestSkillBase
    {
        protected override bool CheckSkillStart(EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == EnumTrackEvent.CompleteAllFood) return true;
            return false;
        }

        protected override void DoSkill(EnumTrackEvent trackevent, object[] datas)
        {
            // Progress is truncated after scaling, e.g. 0.755 becomes 75.
            var value = (int)(mClientItem.ClientProgressValue * 100);
            if (base.SatisfactionValue.Count > 0)
            {
                var num2 = base.SatisfactionValue[0];
                if ((value >= num2[0]) && (value <= num2[1]))
                {
                    UIBase baseView = UIManager.Instance.GetUI(PanelViewName.KitchensMainUI);
                    // The effect is shown only when the main UI is open and the client has a
                    // special transform; time is added even without them.
                    if (baseView != null && mClientItem.GetSpecialClientTrans!=null)
                    {
                        (baseView as KitchensMainUI).ShowAddTimeFx(mClientItem.GetSpecialClientTrans);
                    }
                    this.AddTime();
                }
            }
            base.DoCompleteAction();
        }

        /// <summary>
        /// Passes parameter_1 unchanged to ChangeGameTime.
        /// </summary>
        private void AddTime()
        {
            Debug.Log("增加关卡的时间！");
            var value = base.SkillData.parameter_1;
            this.mOprationPanel.ChangeGameTime(value);
        }
    }
}
