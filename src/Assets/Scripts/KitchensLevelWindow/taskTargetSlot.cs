/*
 * Shows one task target as an icon from the stage-type table plus a number, and shows a tip when
 * the icon is tapped. Callers set typeId, num and, for type 5, pama, then call Reset. A typeId of
 * zero or less leaves the text and icon as they were and gives an empty tip.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Content.RedeemItemByResource;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.UI;
using System.Collections.Generic;
using Assets.Scripts.UI.Component;
using UDCore.UD.Unity;
namespace Assets.Scripts.KitchensLevelWindow
{
    public class taskTargetSlot : MonoBehaviour
    {
        public Text text;
        public Image icon;
        [HideInInspector]
        public int typeId;
        [HideInInspector]
        public int num;
        [HideInInspector]
        public int pama;

        void Awake()
        {
            icon.GetComponent<Button>().onClick.AddListener(ClickIcon);
        }

        public void Reset(bool isSlider)
        {
            if (isSlider)
            {
                if(typeId > 0)
                {
                    // In slider mode, counts above 99999 are shown in whole thousands, e.g. 123456
                    // becomes 123k, while 99999 still shows in full.
                    int temp = num;
                    if (temp > 99999)
                        text.text = (temp / 1000 + "k");
                    else
                        text.text = temp.ToString();
                    icon.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(Class_stagetype.Data[typeId].Icon, PanelViewName.LevelWindowView, typeof(Sprite)) as Sprite;
                }
            }
            else
            {
                if (typeId > 0)
                {
                    if (typeId == 5)
                    {
                        text.text = num.ToString();
                    }
                    else
                    {
                        text.text = num.ToString();
                    }
                    icon.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(Class_stagetype.Data[typeId].Icon, PanelViewName.LevelWindowView, typeof(Sprite)) as Sprite;
                }
            }
        }

        void ClickIcon()
        {
            string info = string.Empty;
            if (typeId > 0)
            {
                // Type 5's language string takes two format arguments, pama then num; other types
                // take num only.
                if (typeId == 5)
                {
                    info = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(Class_stagetype.Data[typeId].language);
                    info = string.Format(info, pama.ToString(), num.ToString());
                }
                else
                {
                    info = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(Class_stagetype.Data[typeId].language);
                    info = string.Format(info, num.ToString());
                }
            }

            // The tip carries an empty reward list, so it shows only the text, anchored at the
            // icon.
            UIManager.Instance.ShowTips(true, info, new List<RewardItemInfo>(), icon.transform, true);
        }

        void OnDestroy()
        {
            icon.GetComponent<Button>().onClick.RemoveListener(ClickIcon);
        }
    }
}
