/*
 * On wake, sets the Text on this object to the font FontManager returns for FontName, and leaves
 * objects without a Text unchanged.
 */
using Assets.Scripts.FrameWork.Managers;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Scripts.UI.Component
{
    public class SetTextFont : MonoBehaviour
    {
        public string FontName;
        private Text mText;
        private void Awake()
        {
            mText = gameObject.GetComponent<Text>();
            if (mText != null)
                mText.font = FontManager.Instance.GetTextFont(FontName);
        }

        private void OnDestroy()
        {
            FontName = null;
            mText = null;
        }
    }
}
