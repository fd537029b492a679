/*
 * Forces the Canvas on this GameObject to override its parent's sorting in Awake and use
 * OverrideLayer as its sorting order.
 */
using UnityEngine;

namespace Assets.Scripts.Layer
{
    /// <summary>
    /// 设置Canvas层级
    /// </summary>
    [RequireComponent(typeof(Canvas))]
    public class CanvasOrderLayerSet : MonoBehaviour
    {
        /// <summary>
        /// UI层级
        /// </summary>
        public int OverrideLayer = 3000;

        /// <summary>
        /// 初始化层级设置
        /// </summary>
        private void Awake()
        {
            //创建Canvas控制
            Canvas canvas = gameObject.GetComponent<Canvas>();
            canvas.overrideSorting = true;
            // OverrideLayer is read only here, so changing it after Awake has no effect.
            canvas.sortingOrder = OverrideLayer;
        }
    }
}
