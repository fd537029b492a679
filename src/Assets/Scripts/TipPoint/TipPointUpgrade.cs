/*
 * Shows an upgrade tip point when the user's upgrade data reports a red point for the player's
 * current shop, rechecking each time the TipPointUpgrade event fires while enabled.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;

namespace Assets.Scripts.TipPoint
{
    /// <summary>
    /// 提示升级
    /// </summary>
    public class TipPointUpgrade : TipPointBase
    {
        protected override void OnEnableDo()
        {
            base.OnEnableDo();
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.TipPointUpgrade, OnTipPointUpgradeCall);
        }

        void OnTipPointUpgradeCall(CoreEvent<bool> e)
        {
            CheckState();
        }

        protected override void OnDisableDo()
        {
            base.OnDisableDo();
            // The handler removed here must be the same one added in OnEnableDo.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.TipPointUpgrade, OnTipPointUpgradeCall);
        }

        /// <summary>
        /// 检查状态，刷新状态条件
        /// </summary>
        protected override void CheckState()
        {
            // Unlike TipPointUpBuild, this check ignores TipPointManager type contents, so
            // CheckRedPoint alone decides whether the tip opens or closes.
            if (!TSingleBehaviour<GameDataManager>.Instance.ExUserData.Upgrade.CheckRedPoint(TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop))
            {
                CloseTip();
            }
            else
            {
                OpenTip();
            }
        }
    }
}
