/*
 * Freezes a client's progress bar. ShowFrozenEffect cancels any running freeze and starts a
 * coroutine that stops the progress and plays the freeze clips for the given time. The coroutine
 * then hides the effect and resumes the progress.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.kitchensPanelNew;
using Assets.Scripts.UI.Component.Effect;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
using UDCore.UD.Unity;

namespace Assets.Scripts.KitchensPanelClient
{
    /// <summary>
    /// 农家乐客户端冰冻特效
    /// </summary>
    public class EffectFrozen : TemplateEffectPlayIC
    {
        protected override void OnEnable() {
        }


        /// <summary>
        /// 显示冰冻特效
        /// </summary>
        /// <param name="waitTime">冰冻时间</param>
        /// <param name="progress">进度条</param>
        public void ShowFrozenEffect(float waitTime, KitchensClientProgress progress) {
            // A new call replaces a running freeze instead of overlapping it. The new coroutine
            // then stops the progress again and resumes it later.
            StopAllCoroutines();
            StartCoroutine(ShowFrozenSpEffect(waitTime,progress));
        }


        private IEnumerator ShowFrozenSpEffect(float dt, KitchensClientProgress progress) {
            progress.Stop();
            effect.SetActive(false);
            effect.SetActive(true);
            Animation anim = effect.GetComponent<Animation>();
            float lenth = anim["fx_ui_binglie"].length;
            // If the time is no longer than the shatter clip, only the shatter plays. Otherwise
            // the frozen clip fills the remainder first: 5 s with a 1.5 s shatter gives 3.5 s
            // frozen, then 1.5 s shatter.
            if (dt <= lenth) {
                anim.Play("fx_ui_binglie");
                TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_sfx, "event:/ui/sfx/ui_sp_02");
                yield return new WaitForSeconds(dt);
            } else {
                anim.Play("fx_ui_bingdong");
                yield return new WaitForSeconds(dt - lenth);
                anim.Play("fx_ui_binglie");
                TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_sfx, "event:/ui/sfx/ui_sp_02");
                yield return new WaitForSeconds(lenth);
            }
            effect.SetActive(false);
            progress.Play();
        }


    }
}
