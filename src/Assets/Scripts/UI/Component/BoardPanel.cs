/*
 * A notice panel that fades out on Quit and, once the fade ends, removes itself through UIManager
 * and then runs the callback given to InitOpen.
 */
using System;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;
using EnumEventType = Assets.Scripts.Event.EnumEventType;

namespace Assets.Scripts.UI.Component
{
    public class BoardPanel : UI_Panel_Base
    {
        //游戏公告

        public Image mailImage;

        private Action closeCallBack;

        public void InitOpen(Action mclosecallback)
        {
            closeCallBack = mclosecallback;
        }

        public void Quit()
        {
            // Ignored unless isFadeEnd is true.
            if (isFadeEnd)
            {
                FadeOut();
            }
        }

        //完全消失，再清除对象，不需要的页面需要关闭，打开
        public override void OnFadeOutEnd()
        {
            // The panel is removed before the optional callback runs.
            UIManager.Instance.DelUI(PanelViewName.BoardPanel);

            if (closeCallBack != null)
            {
                closeCallBack();
            }
        }
    }
}
