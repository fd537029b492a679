/*
 * Shows a tip point while the player can buy a build, re-evaluating whenever the TipPointUpBuild
 * event fires while the component is enabled.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;

namespace Assets.Scripts.TipPoint
{
    /// <summary>
    /// 提示刷新
    /// </summary>
    public class TipPointUpBuild : TipPointBase
    {
        protected override void OnEnableDo()
        {
            base.OnEnableDo();
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.TipPointUpBuild, OnTipPointUpBuildCall);
        }

        protected override void OnDisableDo()
        {
            base.OnDisableDo();
            // Unsubscribing on disable stops a disabled tip from reacting to the event.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.TipPointUpBuild, OnTipPointUpBuildCall);
        }

        void OnTipPointUpBuildCall(CoreEvent<bool> e)
        {
            CheckState();
        }

        protected override void CheckState()
        {
            // If the current scene name is already recorded under this tip's type in
            // TipPointManager, the tip stays closed whatever the shop says; otherwise
            // CheckCanBuyBuild decides.
            if (!TipPointManager.Instance.CheckTypeContant(typeName, TSingleBehaviour<GameDataManager>.Instance.currentSceneName))
            {
                if (TSingleBehaviour<GameDataManager>.Instance.GetDataShop.CheckCanBuyBuild())
                {
                    OpenTip();
                }
                else
                {
                    CloseTip();
                }
            }
            else
            {
                CloseTip();
            }
        }
    }
}
