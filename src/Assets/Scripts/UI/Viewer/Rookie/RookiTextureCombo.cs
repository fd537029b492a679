/*
 * Fills three text labels with localized strings once at Start, using the combo_up, combo_middle
 * and combo_down keys.
 */
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Rookie
{
    public class RookiTextureCombo : MonoBehaviour
    {
        public Text text1;
        public Text text2;
        public Text text3;
        // Use this for initialization
        void Start()
        {
            // All three labels must be assigned in the Inspector, since Start dereferences each
            // one.
            text1.text = TSingleBehaviour<FrameWork.Managers.LanguageManager>.Instance.GetLanguageStr("combo_up");
            text2.text = TSingleBehaviour<FrameWork.Managers.LanguageManager>.Instance.GetLanguageStr("combo_middle");
            text3.text = TSingleBehaviour<FrameWork.Managers.LanguageManager>.Instance.GetLanguageStr("combo_down");

        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
