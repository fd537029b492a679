using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Enum;
using DG.Tweening;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.UI
{
    /// <summary>
    /// Flies an effect from one widget to another, then closes itself.
    /// </summary>
    public class FlyFx : UIBase
    {
        public override EnumUILayer Layer
        {
            get { return EnumUILayer.Tip; }
        }

        /// <summary>
        /// Spawns the effect fxName at from and moves it to to over time seconds.
        /// </summary>
        public void Init(string fxName, Transform from, Transform to, float time)
        {
            GameObject fx = TSingleBehaviour<PoolManager>.Instance.Spawn(fxName, PanelViewName.FlyFx) as GameObject;
            if (fx == null)
            {
                UIManager.Instance.DelUI(PanelViewName.FlyFx);
                return;
            }
            fx.transform.SetParent(transform, false);
            fx.transform.position = from.position;
            fx.transform.DOMove(to.position, time).SetEase(Ease.Linear).OnComplete(delegate
            {
                Destroy(fx);
                UIManager.Instance.DelUI(PanelViewName.FlyFx);
            });
        }
    }
}
