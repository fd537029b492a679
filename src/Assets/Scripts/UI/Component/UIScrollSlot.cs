/*
 * Base for items placed by an AutoScrollView; subclasses fill content in Reset, and ResetPos lays
 * the item out by its index.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Component
{

    public abstract class UIScrollSlot : MonoBehaviour
    {
        public AutoScrollView parentUI;
        public int objId;
        [HideInInspector]
        public int curIndex;
        public abstract void Reset(int index);

        public RectTransform rectTrans
        {
            get { return transform as RectTransform; }
        }
        /// <summary>
        /// Places the item along the scroll axis: with slotLength 100 and curIndex 3, a vertical
        /// list gives (0,-300) and a horizontal one gives (300,0).
        /// </summary>
        public void ResetPos()
        {
            transform.localPosition = new Vector3(
                parentUI.isVertical ? 0 : parentUI.slotLength * curIndex,
                parentUI.isVertical ? -parentUI.slotLength * curIndex : 0,
                0
            );
        }
    }
}
