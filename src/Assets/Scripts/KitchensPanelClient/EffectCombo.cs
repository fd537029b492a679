/*
 * Shows combo feedback: ShowComboEffect plays an animation clip and a matching FMOD sound for
 * combos of 3, 4 or 5. ComboEfffect finds the Animation lazily by activating the object and
 * calling showEffect if no effect exists yet. It then caches the component until OnDestroy clears
 * it.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.kitchensPanelNew;
using Assets.Scripts.UI.Component.Effect;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UDCore.UD.Unity;

namespace Assets.Scripts.KitchensPanelClient
{
    /// <summary>
    /// 农家乐客户端连击特效
    /// </summary>
    public class EffectCombo : TemplateEffectPlayIC
    {
        private Animation mComboEffect;

        protected Animation ComboEfffect {
            get {
                if (mComboEffect == null) {
                    // If effect is still null after showEffect, the getter returns null and
                    // ShowComboEffect plays nothing.
                    gameObject.SetActive(true);
                    if (effect == null) {
                        showEffect();
                    }
                    if (effect != null) {
                        mComboEffect = effect.GetComponent<Animation>();
                    }
                }
                return mComboEffect;
            }
        }


        /// <summary>
        /// The empty override means the base OnEnable is never called, so playback starts only from
        /// ShowComboEffect.
        /// </summary>
        protected override void OnEnable() {
        }


        /// <summary>
        /// 显示连击特效
        /// </summary>
        /// <param name="count">连击数</param>
        public void ShowComboEffect(int count) {
            if(count >= 3 && ComboEfffect != null) {
                // Stopping first restarts playback cleanly. A count above 5 still stops the
                // current clip but plays nothing.
                ComboEfffect.Stop();
                if(count == 3) {//ani_fx_ui_combo_3
                    ComboEfffect.Play("ani_fx_ui_combo_3");
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_theme_combo3);
                } else if(count == 4) {//ani_fx_ui_combo_4
                    ComboEfffect.Play("ani_fx_ui_combo_4");
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_theme_combo4);
                } else if(count == 5) {//ani_fx_ui_combo_5
                    ComboEfffect.Play("ani_fx_ui_combo_5");
                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_theme_combo5);
                }
            }
        }



        protected override void OnDestroy() {
            base.OnDestroy();
            mComboEffect = null;
        }


    }
}
