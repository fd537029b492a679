/*
 * Shows one cost entry: an item icon looked up by item type in the item table, plus the amount as
 * text. The icon is spawned from the unlock-space panel's pool. Child objects named Icon and Num
 * are resolved in Awake, so InitItem works only after Awake has run.
 */
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.MainInter
{
    public class PayItem : MonoBehaviour
    {
        private Image icon;
        private Text num;

        void Awake()
        {
            icon = transform.Find("Icon").GetComponent<Image>();
            num = transform.Find("Num").GetComponent<Text>();
        }

        // Use this for initialization
        void Start()
        {

        }

        public void InitItem(int itemType, int _num)
        {
            icon.sprite =
                TSingleBehaviour<PoolManager>.Instance.Spawn(Class_item.Data[itemType.ToString()].Icon,
                    PanelViewName.ShopUnLockSpacePanel, typeof(Sprite)) as Sprite;
            num.text = _num.ToString();
        }
        // Update is called once per frame
        void Update()
        {

        }
    }
}
