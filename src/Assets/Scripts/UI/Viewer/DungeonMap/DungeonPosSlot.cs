/*
 * Marks one position in the dungeon map's horizontal scroll list. When CheckPos is called, it asks
 * the parent panel to load a slot as the position enters view, and returns that slot to the pool
 * and the panel once it leaves.
 */
using Assets.Scripts.FrameWork.Managers;
using IFix;
using UnityEngine;

namespace Assets.Scripts.UI.Viewer.DungeonMap
{
    public class DungeonPosSlot : MonoBehaviour
    {
        [HideInInspector]
        public int index = 0;
        [HideInInspector]
        public DungeonMapPanel parentUI = null;
        [HideInInspector]
        public DungeonSlot DungeonSlot = null;
        /// <summary>
        /// Makes loading and removing run once per change of visibility rather than on every check.
        /// </summary>
        bool isInScreen = false;

        public void CheckPos()
        {
            float pos = -transform.localPosition.x;
            // For example, with pos 500, slot width 100 and viewport width 800, the slot counts as
            // visible while the content x stays between 400 and 1400.
            if (parentUI.content.localPosition.x - parentUI.scrollView.GetComponent<RectTransform>().rect.width > pos + GetComponent<RectTransform>().rect.width || parentUI.content.localPosition.x < pos - GetComponent<RectTransform>().rect.width)
            {
                //超出可见范围
                RemoveDungeonSlot();
            }
            else //在可见范围内
            {
                GetDungeonSlot();
            }
        }

        void GetDungeonSlot()
        {
            if (!isInScreen)
            {
                isInScreen = true;
                parentUI.LoadDungeonSlot(this);
            }
        }

        void RemoveDungeonSlot()
        {
            if (isInScreen)
            {
                isInScreen = false;
                // Visibility can be set before any slot has been assigned, so only an existing
                // slot is released.
                if (DungeonSlot != null)
                {
                    DungeonSlot.OnRemove();
                    PoolManager.Instance.ResetCache(DungeonSlot.gameObject);
                    parentUI.RemoveDungeonSlot(DungeonSlot);
                    DungeonSlot = null;
                }
            }
        }
    }
}
