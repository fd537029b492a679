/*
 * A shopping-mall tab button. Awake caches the child "Text" label, the child "Icon" image and the
 * button's own Image. Start fills the label with the localized title that choiseType selects.
 * SetState is called from outside; it swaps both sprites and switches between a narrow unselected
 * look and a wider highlighted one.
 */
using UnityEngine;
using UnityEngine.UI;

using Assets.Scripts.FrameWork.Managers;

namespace Assets.Scripts.UI.Viewer.ShoppingMall
{
    public class LabelBtn : MonoBehaviour
    {
        public ChoiseType choiseType;

        private Text tip;
        private Image icon;
        private Image btn;

        private void Awake()
        {
            tip = transform.Find("Text").GetComponent<Text>();
            icon = transform.Find("Icon").GetComponent<Image>();
            btn = GetComponent<Image>();
        }

        // Use this for initialization
        void Start()
        {
            // Each tab kind maps to its own localization key. A value with no case leaves the
            // label text as it was set in the prefab.
            switch (choiseType)
            {
                case ChoiseType.diamond:
                    tip.text = LanguageManager.Instance.GetLanguageStr("recharge_title2");
                    break;
                case ChoiseType.gift:
                    tip.text = LanguageManager.Instance.GetLanguageStr("recharge_title3");
                    break;

                case ChoiseType.item:
                    tip.text = LanguageManager.Instance.GetLanguageStr("recharge_title4");
                    break;
                case ChoiseType.timeFavorable:
                    tip.text = LanguageManager.Instance.GetLanguageStr("recharge_title1");
                    break;
                default:
                    break;
            }
        }


        public void SetState(Sprite iconSpr, Sprite btnSpr, bool isSel = false)
        {
            // Unselected tabs are 270 wide with colored text and outline. Selected ones grow to
            // 345 with white text, so the active tab stands out. The height stays 120 in both
            // states.
            if (!isSel)
            {
                (btn.transform as RectTransform).sizeDelta = new Vector2(270, 120);
                tip.color = new Color(0, 160f / 255, 174f / 255);
                tip.GetComponent<Outline>().effectColor = new Color(119f / 255, 247f / 255, 1);
            }
            else
            {
                (btn.transform as RectTransform).sizeDelta = new Vector2(345, 120);
                tip.color = Color.white;
                tip.GetComponent<Outline>().effectColor = new Color(190f / 255, 156f / 255, 0);
            }
            btn.sprite = btnSpr;
            icon.sprite = iconSpr;
        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
