/*
 * Static UI helpers: destroying every child of a transform, zeroing a transform's local z, and
 * mapping the Currencytype game parameter to a currency symbol.
 */
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.UI
{
    public class UtilUI
    {
        /// <summary>
        /// 清空child
        /// </summary>
        /// <param name="go"></param>
        public static void ClearChild(Transform go)
        {
            if (go == null)
            {
                return;
            }
            else
            {
                // Iterates from the last index down because DestroyImmediate removes the child at
                // once and shifts later indices; counting up would skip every other child.
                for (int i = go.childCount - 1; i >= 0; i--)
                {
                    Object.DestroyImmediate(go.GetChild(i).gameObject);
                }
            }
        }
        /// <summary>
        /// 原transform的x,y方向赋值 设置z为0
        /// </summary>
        /// <param name="transform"></param>
        public static void SetLocalPositionZ20(Transform transform)
        {
            Vector3 pos = transform.localPosition;
            // Keeps local x and y and flattens local z to 0.
            transform.localPosition = new Vector3(pos.x, pos.y, 0);
        }
		/// <summary>
        /// 返回货币类型
        /// </summary>
        /// <returns></returns>
        public static string GetCurrencyType()
        {
            string str = "?";
            // Value 1 gives ￥ and 2 gives $; any other value leaves the "?" default.
            switch (Class_gameparameter.Data["Currencytype"].Value)
            {
                case 1:
                     str = "￥";
                    break;
                case 2:
                    str = "$";
                    break;
                default:
                    break;
            }
            return str;
        }

    }
}
