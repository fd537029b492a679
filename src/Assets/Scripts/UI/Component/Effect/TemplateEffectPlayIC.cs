/*
 * Shows an effect taken from the kitchen-panel pool group under this object whenever it is
 * enabled, hides it on disable and returns it with ResetCache on destroy. On each show it shifts
 * this object's local z by a fixed offset from the first z it saw, then toggles the effect off and
 * on. Subclasses can extend OnEnable and OnDestroy; their overrides need to call the base versions
 * to keep this behavior.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.UI.Component.Effect
{
    /// <summary>
    /// 使用IC的克隆
    /// </summary>
    public class TemplateEffectPlayIC : MonoBehaviour
    {
        public string effectName;

        protected GameObject effect;

        /// <summary>
        /// zBase holds this object's local z from the first SetZValue call, so repeated shows apply
        /// the offset to that value instead of stacking it.
        /// </summary>
        private bool zBaseSet;
        private float zBase;
        

        protected void showEffect()
        {
            if (effect == null)
            {
                if (!string.IsNullOrEmpty(effectName))
                {
                    onAddItemsTipCallBack(TSingleBehaviour<PoolManager>.Instance.GetCache(effectName,EnumPoolGroupName.PoolGroup_KitchenPanel));
                }
            }
            else
            {
                SetZValue(effect.transform, gameObject.transform);
                // Switching off and then on reruns the instance's enable handling, even if it was
                // already active.
                effect.SetActive(false);
                effect.SetActive(true);
            }
        }

        protected virtual void OnEnable()
        {
            showEffect();
        }

        private void onAddItemsTipCallBack(GameObject obj)
        {
            effect = obj;
            // A null result from GetCache leaves effect null, so the next enable asks the pool
            // again.
            if (effect != null)
            {
                effect.transform.SetParent(transform, false);
                if (!gameObject.activeSelf)
                {
                    effect.SetActive(false);
                }
                else
                {
                    SetZValue(effect.transform, gameObject.transform);
                    effect.SetActive(false);
                    effect.SetActive(true);
                }
            }
        }

        /// <summary>
        /// 处理粒子被遮挡问题
        /// </summary>
        private void SetZValue(Transform effect, Transform parent)
        {
            // This moves this object, not the effect, and sets its z to the original z plus the offset.
            // Example: starting at 0 with forward.z positive gives -150, and stays -150 on later enables.
            var localPos = parent.localPosition;
            if (!zBaseSet)
            {
                zBase = localPos.z;
                zBaseSet = true;
            }
            float zvalue = 0;
            // parent.forward is a world-space direction, so the sign of the offset follows which
            // way this object faces along world z.
            if (parent.forward.z > 0)
                zvalue = -150;
            else
                zvalue = 150;
            localPos.z = zBase + zvalue;
            parent.localPosition = localPos;

            // The effect is pinned to this object's origin so it moves along with the new z.
            effect.localPosition = Vector3.zero;
        }

        void OnDisable()
        {
            if (effect != null)
            {
                effect.SetActive(false);
            }
        }
        protected virtual void OnDestroy()
        {
            if (effect != null)
            {
                if (TSingleBehaviour<PoolManager>.Instance != null)
                {
                    TSingleBehaviour<PoolManager>.Instance.ResetCache(effect);
                }
                effect = null;
                effectName = null;
            }
        }
    }
}
