/*
 * Back button for the shop's show-all view. A click waits until the end of the frame and then
 * fades the panel out. The fade-out end override reopens the shop interface, shows the player
 * again, closes the show-all objects and deletes this panel.
 */
using Assets.Scripts.Event;
using Assets.Scripts.Scene2D;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
namespace Assets.Scripts.UI.Viewer.MainInter
{
    public class ShopShowAllPanel : UI_Panel_Base
    {
        public Button backButton;

        private void Start()
        {
            backButton.onClick.AddListener(ClickBackButton);
        }

        public void ClickBackButton()
        {
            StartCoroutine(WaitToShowAll());
        }

        /// <summary>
        /// If the panel is not in its faded-in state after the frame ends, the click does nothing.
        /// </summary>
        private IEnumerator WaitToShowAll()
        {
            yield return new WaitForEndOfFrame();
            if (isFadeEnd)
            {
                FadeOut();
            }
        }

        private void Update()
        {
        }


        public override void OnFadeOutEnd()
        {
            // Init runs before OnBackSceneReSet on the newly shown shop interface.
            UIManager.Instance.ShowUI(PanelViewName.ShopInterFace, (result) =>
            {
                ShopInterFace shopInterFace = result.BaseView as ShopInterFace;
                shopInterFace.Init();
                shopInterFace.OnBackSceneReSet();
            });
            Scenen2DCamera.Instance.SetShowPlayer(true);
            SceneRoot.instance.CloseShowAllObj();
            UIManager.Instance.DelUI(PanelViewName.ShopShowAllPanel);
        }
    }
}
