using System;
using Assets.Scripts.UI.Enum;
using DG.Tweening;
using UnityEngine;

namespace Assets.Scripts.UI
{
    /// <summary>
    /// Flies a copy of an item's icon to its counter, calls back, then closes itself.
    /// </summary>
    public class FlyItem : UIBase
    {
        /// <summary>
        /// Seconds the flight takes.
        /// </summary>
        public float flyTime = 0.8f;

        public override EnumUILayer Layer
        {
            get { return EnumUILayer.Tip; }
        }

        public void Init(Transform item, Transform target, Action callBack)
        {
            Transform icon = Instantiate(item.gameObject, transform).transform;
            icon.position = item.position;
            icon.DOMove(target.position, flyTime).SetEase(Ease.Linear).OnComplete(delegate
            {
                Destroy(icon.gameObject);
                if (callBack != null)
                {
                    callBack();
                }
                UIManager.Instance.DelUI(PanelViewName.FlyItem);
            });
        }
    }
}
