/*
 * Reacts to the ReadyMoveByCompleteFoods track event by opening the KitChensPowerGame panel and
 * starting its GamePowerSelect with the skill's first two parameters and a callback. When that
 * minigame ends, the callback's gold count goes through the operation panel's GetGainTip before
 * being applied with SetGainCount.
 */
using Assets.Scripts.UI;
using Assets.Scripts.UI.Data;
using UnityEngine;

namespace Assets.Scripts.kitchensPanelNew.Skill
{
    /// <summary>
    /// 豆花
    /// </summary>
    public class GuestSkill_12 : GuestSkillBase
    {
        protected override bool CheckSkillStart(KitchensPanelClient.EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == KitchensPanelClient.EnumTrackEvent.ReadyMoveByCompleteFoods)
                return true;
            return false;
        }

        protected override void DoSkill(KitchensPanelClient.EnumTrackEvent trackevent, object[] datas)
        {
            // While IsSettle is true no panel opens, so GameEndCallBack is never reached.
            if (!FrameWork.Managers.GameLevelManagerNew.Instance.IsSettle)
            {
                UIManager.Instance.ShowUI(PanelViewName.KitChensPowerGame, (result) =>
                {
                    (result.BaseView as kitchensPanel.GamePowerSelect).
                    Init(SkillData.parameter_1, SkillData.parameter_2, GameEndCallBack);
                }, true, -1);
            }
        }

        private void GameEndCallBack(int goldNum)
        {
            // Without an operation panel the reported gold is dropped.
            if (mOprationPanel != null)
            {
                goldNum = mOprationPanel.GetGainTip(goldNum);
                mOprationPanel.SetGainCount(0, goldNum);
            }
        }

        public override bool PlayEspeciallyHappyWhenComplete { get => true; }
    }
}
