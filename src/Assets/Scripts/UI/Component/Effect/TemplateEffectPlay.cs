/*
 * Keeps one effect instance, spawned by name from PoolManager, as a child of this object and ties
 * its visibility to this object's active state. OnEnable spawns it on first use or reactivates and
 * replays it, and OnDisable hides it. SetEffect switches to a different name by destroying the old
 * instance and the old name's pool, or replays the current instance when the name is unchanged.
 * OnDestroy destroys the instance and its pool.
 */
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component.Effect
{
    public class TemplateEffectPlay : MonoBehaviour
    {
        public string effectName;

        GameObject effect;

        public void SetEffect(string newEffect)
        {
            //动态切换
            if (string.IsNullOrEmpty(effectName) || !effectName.Equals(newEffect))
            {
                if (!string.IsNullOrEmpty(effectName))
                {
                    TSingleBehaviour<Assets.Scripts.FrameWork.Managers.PoolManager>.Instance.DestroyPool(effectName);
                }

                effectName = newEffect;
                if (effect != null)
                {
                    Object.DestroyImmediate(effect);
                    effect = null;
                }

                // While this object is inactive, spawning waits until OnEnable.
                if (gameObject.activeSelf)
                {
                    showEffect();
                }
            }
            else
            {
                if (effect != null)
                {
                    effect.SetActive(true);
                    // Only the first ParticleSystem found in the instance is restarted.
                    effect.GetComponentInChildren<ParticleSystem>().Play();
                }
            }
        }

        void showEffect()
        {
            if (effect == null)
            {
                if (!string.IsNullOrEmpty(effectName))
                {
                    // The effect name is passed as both arguments, and the result is cast with as,
                    // so anything that is not a GameObject arrives as null.
                    GameObject obj = TSingleBehaviour<Assets.Scripts.FrameWork.Managers.PoolManager>.Instance.Spawn(effectName, effectName) as GameObject;

                    onAddItemsTipCallBack(obj);
                }
            }
            else
            {
                effect.SetActive(true);
                effect.GetComponentInChildren<ParticleSystem>().Play();
            }
        }

        void OnEnable()
        {
            showEffect();
        }

        void onAddItemsTipCallBack(GameObject obj)
        {
            if(effect != null)
            {
                Object.DestroyImmediate(effect);
                effect = null;
            }
            if (!string.IsNullOrEmpty(effectName))
            {
                effect = obj;
                if (effect != null)
                {
                    effect.transform.SetParent(transform, false);
                }

                // A spawn made while this object is inactive stays hidden until OnEnable shows it.
                if (!gameObject.activeSelf)
                {
                    effect.SetActive(false);
                }
            }
        }

        void OnDisable()
        {
            if (effect != null)
            {
                effect.SetActive(false);
            }
        }

        void OnDestroy()
        {
            if (effect != null)
            {
                Object.DestroyImmediate(effect);
                if (TSingleBehaviour<Assets.Scripts.FrameWork.Managers.PoolManager>.Instance != null)
                    TSingleBehaviour<Assets.Scripts.FrameWork.Managers.PoolManager>.Instance.DestroyPool(effectName);
                effect = null;
                effectName = null;
            }
        }
    }
}
