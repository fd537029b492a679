/*
 * Shows one reward slot. It looks up the item's tid in Class_item, spawns its QuestIcon sprite
 * into the EmailView pool and writes the count, so 5 becomes "X5". It hides the slot when the data
 * is null or the tid is not in the table.
 */
using Assets.Scripts.FrameWork.Managers;
using LorroVo.Network.Proto;
using UDCore;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Email
{
	public class MailAwardItemRender : MonoBehaviour
	{
		public Image Icon;

		public Text Num;

		public void InitData(LorroVo.Network.Proto.ItemInfo data)
		{
            if (data != null && Class_item.Data.ContainsKey(data.tid.ToString()))
            {
                Icon.sprite = (PoolManager.Instance.Spawn(Class_item.Data[data.tid.ToString()].QuestIcon, PanelViewName.EmailView, typeof(Sprite), false) as Sprite);
                if (Num != null)
                {
                    Num.text = $"X{data.count}";
                }
                this.gameObject.SetActive(true);
            }
            else
            {
                this.gameObject.SetActive(false);
            }
		}
	}
}
