/*
 * Plays a pooled effect as soon as this object wakes, by giving the TemplateEffectCachePlay on the
 * same object its name and the effect pool group, and hides it again when this object is
 * destroyed.
 */
using Assets.Scripts.FrameWork.Managers.Pool;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Component.Effect
{
    /// <summary>
    /// 地图活动显示特效
    /// </summary>
    public class AutoPlayEffect : MonoBehaviour {
        public string effectName;
        private TemplateEffectCachePlay effect;
        // Use this for initialization
        void Awake () {
            effect = GetComponent<TemplateEffectCachePlay>();
            if (effectName != string.Empty)
            {
                effect.effectName = effectName;
                // The default destroy time of 0 makes the cache player return the effect to the
                // pool once all its particle systems have stopped.
                effect.SetGroupName(EnumPoolGroupName.PoolGroup_Effect);
                effect.showEffect(true);
            }
        }
        void OnDestroy()
        {
            effect.showEffect(false);
        }
    }
}
