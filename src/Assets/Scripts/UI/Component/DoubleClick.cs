/*
 * Invokes callBack when two clicks on this object land less than 0.2 seconds apart, using real
 * time so that the game's time scale has no effect.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace Assets.Scripts.UI.Component
{
    /// <summary>
    /// 双击事件绑定脚本
    /// </summary>
    public class DoubleClick : MonoBehaviour, IPointerClickHandler
    {
        private float t1;

        private float t2;


        /// <summary>
        /// 双击回调
        /// </summary>
        public Action callBack;




        /// <summary>
        /// 点击回调
        /// </summary>
        /// <param name="eventData"></param>
        public void OnPointerClick(PointerEventData eventData)
        {
            t2 = Time.realtimeSinceStartup;
            // t1 starts at 0 and is updated on every click, so a triple click can fire twice.
            if (t2 - t1 < 0.2)
            {
                callBack?.Invoke();
            }
            t1 = t2;

        }
    }
}
