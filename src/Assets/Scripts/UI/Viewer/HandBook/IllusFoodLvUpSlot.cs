/*
 * Level label and arrow on top of ShowRawImageArray: SetInfo shows the localized text for
 * "handbookpanel_lv" plus the level, so level 2 uses "handbookpanel_lv2", and it hides the arrow
 * at max level.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Component;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.HandBook
{
    public class IllusFoodLvUpSlot : ShowRawImageArray
    {
        public Text lvText;
        public GameObject arrow;

        public void SetInfo(int level,bool ismax)
        {
            lvText.text = LanguageManager.Instance.GetLanguageStr("handbookpanel_lv" + level);
            arrow.SetActive(!ismax);
        }
    }
}
