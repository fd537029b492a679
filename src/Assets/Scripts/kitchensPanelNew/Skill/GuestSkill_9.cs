/*
 * When the client is ready to move after completing its foods and the level is not yet settled,
 * this skill opens the gold mini-game panel and sets it up with parameter_1, a count of 10 and
 * parameter_2. The gold the panel reports is turned into a tip by the operation panel and set as
 * the gain count.
 */
namespace Assets.Scripts.kitchensPanelNew.Skill
{
    using Assets.Scripts.FrameWork.Managers;
    using Assets.Scripts.KitchensPanelClient;
    using Assets.Scripts.UI;
    using FrameWork.Managers;
    using UDCore.UD;
    using UDCore.UD.Unity;

    public class GuestSkill_9 : GuestSkillBase
    {
        protected override bool CheckSkillStart(EnumTrackEvent trackevent, object[] datas = null)
        {
            if (trackevent == EnumTrackEvent.ReadyMoveByCompleteFoods) return true;
            return false;
        }

        protected override void DoSkill(EnumTrackEvent trackevent, object[] datas)
        {
            // No mini-game opens once the level is settling.
            if (!TSingleBehaviour<GameLevelManagerNew>.Instance.IsSettle)
            {
                // Captured by the callback and passed to Init as its second argument.
                var count = 10;
                UIManager.Instance.ShowUI(PanelViewName.KitChensGoldGame, delegate(Assets.Scripts.UI.Data.UIOpenResult result)
                {
                    (result.BaseView as PauseModelPanel).Init(SkillData.parameter_1, count, SkillData.parameter_2, 
                        this.GoldGameCallBack);
                }, true, -1);
            }
        }

        /// <summary>
        /// The panel calls this with the gold won; the operation panel converts it before it is set
        /// at index 0.
        /// </summary>
        private void GoldGameCallBack(int goldNum)
        {
            if (this.mOprationPanel != null)
            {
                goldNum = this.mOprationPanel.GetGainTip(goldNum);
                this.mOprationPanel.SetGainCount(0, goldNum);
            }
        }

        /// <summary>
        /// Always true for this skill, unlike the base class default.
        /// </summary>
        public override bool PlayEspeciallyHappyWhenComplete
        {
            get { return true; }
        }
    }
}
