using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Assets.Scripts.UI.Component
{
    /// <summary>
    /// 长按事件绑定脚本
    /// Long press on a button: downCallBack when the pointer goes down, triggerCallBack once the
    /// press has lasted pressTime seconds, upCallBack when it is released, exitCallBack when the
    /// pointer leaves while pressed.
    /// </summary>
    public class PressBtn : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerExitHandler
    {
        /// <summary>
        /// Seconds of real time a press takes to count as long.
        /// </summary>
        public float pressTime = 0.5f;

        public Action downCallBack;
        public Action upCallBack;
        public Action exitCallBack;
        /// <summary>
        /// 长按回调
        /// </summary>
        public Action triggerCallBack;

        private bool mIsPressing;
        private bool mIsTriggered;
        private float mDownTime;

        public bool IsPressing
        {
            get { return mIsPressing; }
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            mIsPressing = true;
            mIsTriggered = false;
            // Real time, so a long press still works while the game's time is stopped.
            mDownTime = Time.realtimeSinceStartup;
            downCallBack?.Invoke();
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            mIsPressing = false;
            upCallBack?.Invoke();
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            // Leaving the button ends the press, so it can no longer turn long.
            if (mIsPressing)
            {
                mIsPressing = false;
                exitCallBack?.Invoke();
            }
        }

        private void Update()
        {
            if (mIsPressing && !mIsTriggered && Time.realtimeSinceStartup - mDownTime >= pressTime)
            {
                mIsTriggered = true;
                triggerCallBack?.Invoke();
            }
        }

        private void OnDisable()
        {
            mIsPressing = false;
        }
    }
}
