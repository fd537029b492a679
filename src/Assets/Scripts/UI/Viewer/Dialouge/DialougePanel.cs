/*
 * Shows close-up render textures of two players in a dialogue panel. On close it hides both
 * close-ups and fades out, and the panel is removed from the UI manager once the fade ends.
 */
using System.Collections.Generic;
using Assets.Scripts.Scene2D;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Dialouge
{
    public class DialougePanel : UI_Panel_Base
    {
        public RawImage leftImage;
        public RawImage rightImage;
        PlayerCloseUp leftPlayerCU;
        PlayerCloseUp rightPlayerCU;


        public override void OnFadeOutEnd()
        {
            UIManager.Instance.DelUI(PanelViewName.DialougePanel);
        }

        /// <summary>
        /// Left and right take the first two keys in the dictionary's enumeration order. At least
        /// two players must exist, otherwise indexing keys[1] throws.
        /// </summary>
        void Start()
        {
            List<int> keys = new List<int>();
            foreach (var key in SceneRoot.instance.playerRoot.dicPlayer.Keys)
            {
                keys.Add(key);
            }
            leftPlayerCU = SceneRoot.instance.playerRoot.dicPlayer[keys[0]].PlayerCloseUp;
            leftImage.texture = leftPlayerCU.RenderTexture;

            rightPlayerCU = SceneRoot.instance.playerRoot.dicPlayer[keys[1]].PlayerCloseUp;
            rightImage.texture = rightPlayerCU.RenderTexture;
        }

        /// <summary>
        /// Does nothing until isFadeEnd is set, so clicks during a fade are ignored.
        /// </summary>
        public void ClickCloseButton()
        {
            Debug.Log("点击退出对话面板");
            if (isFadeEnd)
            {
                leftPlayerCU.Dispair();
                rightPlayerCU.Dispair();
                FadeOut();
            }
        }

        private void Update()
        {

        }
    }
}
