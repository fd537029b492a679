/*
 * Shows one reward entry from itemData, which must be set before Reset runs. The count goes to
 * numText. When the item table gives the item a non-empty Icon name, that sprite is spawned from
 * the pool the caller names and placed on icon.
 */
using Assets.Scripts.FrameWork.Managers;
using UnityEngine;
using UnityEngine.UI;
using UDCore.UD.Unity;
namespace Assets.Scripts.KitchensLevelWindow
{
    public class TaskDorgItem : MonoBehaviour
    {
        public Image icon;
        public Text numText;
        public bool NativeSize = true;

        [HideInInspector]
        public Assets.Scripts.FrameWork.Managers.UserData.ItemFrameWork itemData;

        public void Reset(string poolName)
        {
            numText.text = itemData.itemNum.ToString();
            // An item with an empty Icon name keeps whatever sprite icon already had.
            if (!string.IsNullOrEmpty(Class_item.Data[itemData.itemId.ToString()].Icon))
            {
                Sprite tempSprite = TSingleBehaviour<PoolManager>.Instance.Spawn(Class_item.Data[itemData.itemId.ToString()].Icon, poolName, typeof(Sprite)) as Sprite;
                if (tempSprite == null)
                {
                    tempSprite = TSingleBehaviour<PoolManager>.Instance.Spawn(Class_item.Data[itemData.itemId.ToString()].Icon, poolName, typeof(Sprite)) as Sprite;
                }
                icon.sprite = tempSprite;
            }
        }
    }
}
