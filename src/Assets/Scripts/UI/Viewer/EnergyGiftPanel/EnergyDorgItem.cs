/*
 * Shows one reward of a gift pack. The owning panel sets itemData and then calls Reset with a pool
 * name, which writes the count and loads the icon sprite from that pool, preferring a "_gift"
 * variant of the item's configured icon.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using UnityEngine;
using UnityEngine.UI;
using UDCore.UD.Unity;

namespace Assets.Scripts.UI.Viewer.EnergyGiftPanel
{
    /// <summary>
    /// 体力礼包内的项
    /// </summary>
    public class EnergyDorgItem : MonoBehaviour
    {
        public Image icon;
        public Text numText;
        [HideInInspector]
        public ItemFrameWork itemData;

        public bool NativeSize = true;

        /// <summary>
        /// itemData must be assigned before this runs, because the item id is looked up in
        /// Class_item.Data by its string form.
        /// </summary>
        public void Reset(string poolName)
        {
            // The count gets an x prefix, so an itemNum of 5 is shown as "x5".
            numText.text = "x" + itemData.itemNum.ToString();
            if (!string.IsNullOrEmpty(Class_item.Data[itemData.itemId.ToString()].Icon))
            {
                Sprite tmpspr = TSingleBehaviour<PoolManager>.Instance.Spawn(Class_item.Data[itemData.itemId.ToString()].Icon + "_gift", poolName, typeof(Sprite)) as Sprite;
                // When the "_gift" variant comes back null, the plain icon name is spawned from
                // the same pool instead.
                if (tmpspr == null)
                {
                    tmpspr = TSingleBehaviour<PoolManager>.Instance.Spawn(Class_item.Data[itemData.itemId.ToString()].Icon, poolName, typeof(Sprite)) as Sprite;
                }
                icon.sprite = tmpspr;
            }
            // This runs even when the icon name is empty, and then resizes whatever sprite the
            // image already has.
            if (NativeSize)
            {
                icon.SetNativeSize();
            }
        }
    }
}
