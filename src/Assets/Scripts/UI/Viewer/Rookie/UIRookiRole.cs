/*
 * Fills a full guide-character panel with a pooled portrait sprite, the localized line, the role
 * name and a fixed prompt key.
 */
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;

namespace Assets.Scripts.UI.Viewer.Rookie
{
    public class UIRookiRole : MonoBehaviour
    {

        public Image image;
        public Text text;


        public Text roleName;
        public Text buttomTip;

		void Start ()
        {

        }

        public void InitData(Class_rookie rookiData)
        {
            //---绑定数据
            if (!string.IsNullOrEmpty(rookiData.RoleRes))
            {
                // An empty RoleRes or a null spawn result leaves the image's previous sprite and
                // size in place; SetNativeSize resizes to the new sprite.
                Sprite sprits = TSingleBehaviour<PoolManager>.Instance.Spawn(rookiData.RoleRes, PanelViewName.RookiePanel, typeof(Sprite), false) as Sprite;
                if (sprits != null)
                {
                    image.sprite = sprits;
                    image.SetNativeSize();
                }
            }
            text.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(rookiData.LangugeId);

            roleName.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(rookiData.RoleName);

            // The prompt uses the fixed key "Tap_continue", not a value from rookiData.
            buttomTip.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("Tap_continue");
            

        }
        void Update()
        {

        }
	}
}
