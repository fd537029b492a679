/*
 * Draws one skin slot row. Reset copies the slot's name, management value and lock flag into the
 * UI. It then loads the icon sprite by name from the PoolManager singleton under the
 * SceneOutPutPanel panel.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.SceneOutPut;
using Assets.Scripts.UI;
using DG.Tweening;
using UDCore.UD.Unity;
using UDCore.UD.Unity.Load;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.SceneOutPut
{
    public class SceneOutputItem : UIView
    {
        private DataSkinSlot mDatas;
        public int sceneOutputItemId;
        public Image icon;
        public Text _name;
        public Text management;
        public GameObject lockObj;

        public override void init(UIView parent)
        {

        }

        public void Reset(DataSkinSlot slot)
        {
            _name.text = slot.name;
            management.text = slot.management.ToString();
            lockObj.SetActive(slot.isLock);
            // With an empty icon name the previous sprite stays, so a reused view can keep an
            // earlier slot's icon.
            if (!string.IsNullOrEmpty(slot.icon))
            {
                icon.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(slot.icon, PanelViewName.SceneOutPutPanel, typeof(Sprite)) as Sprite;
            }
        }
    }
}
