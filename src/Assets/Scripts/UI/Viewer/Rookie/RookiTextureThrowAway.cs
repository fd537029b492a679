/*
 * Fills two Text labels with localized strings looked up by fixed keys, once, in Start; the empty
 * Update does nothing.
 */
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Rookie
{
    public class RookiTextureThrowAway : MonoBehaviour
    {
        public Text text1;
        public Text text2;
		void Start ()
        {
            text1.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("doublehit_toss_up");
            text2.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("doublehit_toss_down");
        }
	    void Update () {
		
	    }
	}
}
