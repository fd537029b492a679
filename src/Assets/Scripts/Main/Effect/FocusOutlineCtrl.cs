/*
 * Tracks the single transform currently shown with an outline, using static state shared by all
 * callers. ShowOutline switches the outline to a new target by clearing the previous one,
 * HideOutline removes it, and both refresh mHaveFocus from the list. The outline itself is driven
 * by an OutLineTargetComponent that SetOutlineState adds to the target on first use.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Assets.Scripts.Main.Effect
{
    /// <summary>
    /// 高亮显示外部管理类
    /// </summary>
    public class FocusOutlineCtrl
    {
        /// <summary>
        /// 目标列表
        /// </summary>
        private static List<Transform> mTransforms = new List<Transform>();

        /// <summary>
        /// 是否正在高亮显示
        /// </summary>
        private static bool mHaveFocus = false;
        /// <summary>
        /// 是否正在高亮显示，外部只读属性
        /// </summary>
        public static bool HaveFocusTarget { get { return mHaveFocus; } }
        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="target"></param>
        public static void ShowOutline(Transform target)
        {
            if (null != target)
            {
                // A new target replaces everything; showing the current target again goes through
                // ClearExcept, which restarts its outline.
                if (!mTransforms.Contains(target))
                {
                    ClearAll();
                    mTransforms.Add(target);
                    SetOutlineState(target, true);
                }
                else
                {
                    ClearExcept(target);
                }
                UpdataExsit();
            }
        }

        /// <summary>
        /// 关闭高亮显示
        /// </summary>
        /// <param name="target"></param>
        public static void HideOutline(Transform target)
        {
            if (null != target)
            {
                if (mTransforms.Contains(target))
                {
                    mTransforms.Remove(target);
                    SetOutlineState(target, false);
                }
                UpdataExsit();
            }
        }

        /// <summary>
        /// 设置是否显示线框
        /// </summary>
        /// <param name="trans"></param>
        /// <param name="showOutline"></param>
        private static void SetOutlineState(Transform trans, bool showOutline)
        {
            // Unity's overloaded equality also treats destroyed objects as null here, so stale
            // entries are skipped rather than touched.
            if (trans == null)
            {
                return;
            }
            OutLineTargetComponent component = trans.GetComponent<OutLineTargetComponent>();
            if (component == null)
            {
                component = trans.gameObject.AddComponent<OutLineTargetComponent>();
            }
            if (showOutline)
            {
                component.StartRender();
            }
            else
            {
                component.StopRender();
            }
        }

        /// <summary>
        /// 清除所有
        /// </summary>
        public static void ClearAll()
        {
            foreach (var item in mTransforms)
            {
                SetOutlineState(item, false);
            }
            mTransforms.Clear();
            mHaveFocus = false;
        }

        /// <summary>
        /// 清除目标以外的所有
        /// </summary>
        /// <param name="target"></param>
        public static void ClearExcept(Transform target)
        {
            // Outlines of the other entries are stopped before the list is rebuilt with just the
            // target, which is added even if it was not in the list before.
            foreach (var item in mTransforms)
            {
                if (item != target)
                {
                    SetOutlineState(item, false);
                }
            }
            mTransforms.Clear();
            mTransforms.Add(target);
            SetOutlineState(target, true);
            mHaveFocus = true;
        }

        /// <summary>
        /// 删除，在lua中调用
        /// </summary>
        public static void Destroy()
        {
            // Unlike ClearAll, this only drops the references; outline components already
            // rendering are not told to stop.
            mTransforms.Clear();
            mHaveFocus = false;
        }

        /// <summary>
        /// 更新是否存在目标
        /// </summary>
        private static void UpdataExsit()
        {
            // Recomputed after every show or hide so that HaveFocusTarget matches the list.
            mHaveFocus = mTransforms.Count > 0;
        }
    }
}
