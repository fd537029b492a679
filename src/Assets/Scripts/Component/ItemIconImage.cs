/*
 * Looks up the item's Icon in Class_item.Data by itemId and sets it as the icon Image's sprite,
 * spawned through PoolManager under the KitchensMainUI panel. If the spawned object is not a
 * Sprite, the cast gives null.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Component
{
    /// <summary>
    /// Shows an item's icon (Class_item.Icon).
    /// </summary>
    public class ItemIconImage : MonoBehaviour
    {
        public Image icon;

        public void SetView(string itemId)
        {
            icon.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(Class_item.Data[itemId].Icon, PanelViewName.KitchensMainUI, typeof(Sprite)) as Sprite;
        }
    }
}
