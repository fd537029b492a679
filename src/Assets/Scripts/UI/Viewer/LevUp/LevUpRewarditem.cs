/*
 * Fills in one reward row. The item id is looked up as a string key in Class_item, and its icon
 * sprite is spawned from the pool under the LevUpPanel group. The row's count text is then set; an
 * unknown id leaves both the icon and the count unchanged.
 */
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.LevUp
{
    public class LevUpRewardItem : MonoBehaviour
    {
        public Image image;
        public Text num;
        void Start()
        {
        }

        public void ReSetItem(int key,int value)
        {
            if (Class_item.Data.ContainsKey(key.ToString()))
            {
                image.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(Class_item.Data[key.ToString()].Icon, PanelViewName.LevUpPanel, typeof(Sprite)) as Sprite;
                num.text = value.ToString();
            }
        }

        void Update()
        {
        }
    }

}
