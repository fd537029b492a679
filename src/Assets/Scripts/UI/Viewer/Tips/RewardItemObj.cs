/*
 * Fills one reward slot from its public fields. ResetItem writes the count label, then looks up
 * itemId in the item table; when the row exists it shows the icon fetched from the pool by the
 * row's icon name, and otherwise it logs an error and hides the icon. ShowTips opens the shared
 * tips popup with tipStr, anchored at the icon, and passes an empty reward list.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Component;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Tips
{
    public class RewardItemObj : MonoBehaviour
    {
        public Image itemIcon;
        public Text itemNumText;
        public int itemId;
        public int itemNum;
        public string tipStr;

        public Sprite LoadSprIcon(string iconName)
        {
            return TSingleBehaviour<PoolManager>.Instance.Spawn(
                    iconName, "DailyRewardPanel", typeof(Sprite)) as Sprite;
        }

        public void ResetItem()
        {
            // A count of zero or less leaves the label empty; for example, itemNum 3 shows "x3".
            if (string.IsNullOrEmpty(itemNum.ToString()) == false && itemNum > 0)
            {
                itemNumText.text = "x" + itemNum.ToString();
            }
            else
            {
                itemNumText.text = "";
            }

            if (Class_item.Data.ContainsKey(itemId.ToString()))
            {
                itemIcon.gameObject.SetActive(true);
                if (LoadSprIcon(Class_item.Data[itemId.ToString()].Icon) != null)
                {
                    itemIcon.sprite = LoadSprIcon(Class_item.Data[itemId.ToString()].Icon);
                    // The image is resized to the sprite's own pixel size, so the icon keeps its
                    // source proportions.
                    itemIcon.SetNativeSize();
                }
            }
            else
            {
                Debug.LogError("不存在该物品：itemID " + itemId.ToString());
                itemIcon.gameObject.SetActive(false);
            }
        }

        public void ShowTips()
        {
            UIManager.Instance.ShowTips(
                true, tipStr, new List<RewardItemInfo>(), itemIcon.transform);
        }
    }
}
