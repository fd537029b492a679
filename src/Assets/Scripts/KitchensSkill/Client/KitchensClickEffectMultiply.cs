using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.KitchensSkill.Client
{
    /// <summary>
    /// Plays the click effect of the Party challenge where a tool was tapped. Each tap takes its own
    /// copy of effectName from the kitchen pool, so several can play at once, and each copy goes back
    /// to the pool after showTime seconds. KitchensPanelNew adds it in Awake.
    /// </summary>
    public class KitchensClickEffectMultiply : MonoBehaviour
    {
        public string effectName;

        /// <summary>
        /// Seconds one copy stays.
        /// </summary>
        public float showTime = 1f;

        private List<GameObject> mEffects = new List<GameObject>();
        private List<float> mEndTimes = new List<float>();

        /// <summary>
        /// Plays one copy at the world position pos.
        /// </summary>
        public void ShowEffect(Vector3 pos)
        {
            if (string.IsNullOrEmpty(effectName))
            {
                return;
            }
            GameObject effect = TSingleBehaviour<PoolManager>.Instance.GetCache(effectName, EnumPoolGroupName.PoolGroup_KitchenPanel);
            if (effect == null)
            {
                return;
            }
            effect.transform.SetParent(transform, false);
            effect.transform.position = pos;
            // Turning the copy off and on restarts it if the pool hands back one still showing.
            effect.SetActive(false);
            effect.SetActive(true);
            mEffects.Add(effect);
            mEndTimes.Add(Time.time + showTime);
        }

        private void Update()
        {
            for (int i = mEffects.Count - 1; i >= 0; i--)
            {
                if (mEffects[i] == null)
                {
                    mEffects.RemoveAt(i);
                    mEndTimes.RemoveAt(i);
                }
                else if (Time.time >= mEndTimes[i])
                {
                    Recycle(mEffects[i]);
                    mEffects.RemoveAt(i);
                    mEndTimes.RemoveAt(i);
                }
            }
        }

        private void Recycle(GameObject effect)
        {
            effect.SetActive(false);
            TSingleBehaviour<PoolManager>.Instance.ResetCache(effect);
        }

        private void OnDestroy()
        {
            // Asking for the pool makes one when it is gone, so it is asked only for copies still out.
            if (mEffects.Count > 0)
            {
                for (int i = 0; i < mEffects.Count; i++)
                {
                    if (mEffects[i] != null)
                    {
                        Recycle(mEffects[i]);
                    }
                }
            }
            mEffects.Clear();
            mEndTimes.Clear();
        }
    }
}
