/*
 * Shows a pooled effect under this object and returns it to the pool on request, after a timer, or
 * once its particles finish. SetGroupName must run first, because showEffect does nothing until it
 * has. showEffect(true) takes an instance from PoolManager.GetCache, parents it here and plays
 * every particle system in it. showEffect(false) hides it and hands it back with ResetCache.
 * Update checks the release rule each frame, and OnDestroy returns any live instance and clears
 * all state.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component.Effect
{
    public class TemplateEffectCachePlay : MonoBehaviour
    {
        public string effectName;
        private EnumPoolGroupName mGroupName;
        private bool mInit = false;

        private bool mShowStatus = false;
        /// <summary>
        /// -1 means no automatic release, a positive value releases after that many seconds, and
        /// any other value releases once every particle system has stopped.
        /// </summary>
        private float mDestroyTimeSpan = -1;
        private float mStartTime = 0;

        private GameObject effect;
        private ParticleSystem[] particleSystems;
        private int psLen;
        /// <summary>
        /// Only the first call sets the group, and later calls change only the release time. The
        /// default of 0 selects release when the particles stop.
        /// </summary>
        public void SetGroupName(EnumPoolGroupName group, float destroytime = 0f)
        {
            mDestroyTimeSpan = destroytime;
            if (!mInit)
            {
                mGroupName = group;
                mInit = true;
            }
        }

        public void SetParticleClip(RectMask2D mask)
        {
            if (effect != null)
            {
                UIParticleMask[] particleMaskArr = effect.GetComponentsInChildren<UIParticleMask>();
                foreach (var item in particleMaskArr)
                {
                    item.setClip(mask);
                }
            }
        }

        public void showEffect(bool isShow = true)
        {
            if (mInit)
            {
                // Asking for the current state again does nothing. If GetCache returns null the
                // state still becomes shown, so another showEffect(true) will not retry until
                // showEffect(false) has run.
                if (mShowStatus != isShow)
                {
                    mShowStatus = isShow;
                    if (mShowStatus)
                    {
                        if (effect == null)
                        {
                            particleSystems = null;
                            psLen = 0;

                            effect = TSingleBehaviour<PoolManager>.Instance.GetCache(effectName, mGroupName);
                            if (effect != null)
                            {
                                // Passing false to SetParent keeps the prefab's local position,
                                // rotation and scale relative to this object.
                                effect.transform.SetParent(transform, false);
                                effect.gameObject.SetActive(true);

                                // Inactive children are included, so particle systems under
                                // disabled nodes are played here and also checked in Update.
                                particleSystems = effect.GetComponentsInChildren<ParticleSystem>(true);
                                psLen = particleSystems.Length;
                                for (int i = 0; i < psLen; ++i)
                                {
                                    particleSystems[i].Play();
                                }

                                mStartTime = Time.time;
                            }
                            else
                            {
                                mStartTime = 0;
                            }
                        }
                    }
                    else
                    {
                        if (effect != null)
                        {
                            effect.gameObject.SetActive(false);
                            TSingleBehaviour<PoolManager>.Instance.ResetCache(effect);
                            effect = null;

                            particleSystems = null;
                            psLen = 0;

                            mStartTime = 0;
                        }
                    }
                }
            }
        }

        private void Update()
        {
            if (effect != null)
            {
                if (mDestroyTimeSpan > 0)
                {
                    // Example: SetGroupName(g, 2) with the effect shown at Time.time 10 releases
                    // it on the first frame at or after 12.
                    if (Time.time - mStartTime >= mDestroyTimeSpan)
                    {
                        showEffect(false);
                        return;
                    }
                }
                else if (mDestroyTimeSpan != -1)
                {
                    // With no particle systems the loop never runs, so the effect is released on
                    // the first Update.
                    bool isAllStop = true;
                    for (int i = 0; i < psLen; ++i)
                    {
                        if (!particleSystems[i].isStopped)
                        {
                            isAllStop = false;
                            break;
                        }
                    }
                    if (isAllStop)
                    {
                        showEffect(false);
                        return;
                    }
                }
            }
        }

        void OnDestroy()
        {
            if (mInit && effect != null)
            {
                effect.gameObject.SetActive(false);
                // The manager may already be destroyed; in that case the instance is only
                // deactivated.
                if (TSingleBehaviour<PoolManager>.Instance != null)
                    TSingleBehaviour<PoolManager>.Instance.ResetCache(effect);
                effect = null;
            }
            effectName = null;
            particleSystems = null;

            mInit = false;
            mShowStatus = false;
            mDestroyTimeSpan = -1;
            mStartTime = 0;
        }
    }
}
