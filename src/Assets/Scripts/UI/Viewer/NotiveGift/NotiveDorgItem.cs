/*
 * Shows one gift item: Reset writes the count as "x" plus the amount, and takes the icon sprite
 * from the pool using the item table.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.FrameWork.Managers;
using DG.Tweening;
using UDCore.UD.Unity;

using Assets.Scripts.FrameWork.Managers.UserData;


namespace Assets.Scripts.UI.Viewer.NotiveGift
{
	public class NotiveDorgItem : MonoBehaviour
	{
		public Image icon;
		public Text numText;

		[HideInInspector]
		public ItemFrameWork itemData;

		public bool NativeSize = true;
		public void Reset(string poolName)
		{
			numText.text = "x"+itemData.itemNum.ToString();

			// If Icon is empty, the previous sprite stays. Otherwise the "_gift" variant is tried
			// first, and the plain icon is the fallback.
			if(!string.IsNullOrEmpty(Class_item.Data[itemData.itemId.ToString()].Icon))
			{
				Sprite tmpSprite = PoolManager.Instance.Spawn(Class_item.Data[itemData.itemId.ToString()].Icon + "_gift",poolName, typeof(Sprite)) as Sprite;
				if(tmpSprite == null)
				{
					tmpSprite = PoolManager.Instance.Spawn(Class_item.Data[itemData.itemId.ToString()].Icon,poolName, typeof(Sprite)) as Sprite;
				}
				icon.sprite = tmpSprite;
			}

			if(NativeSize)
				icon.SetNativeSize();
		}

	}
}
