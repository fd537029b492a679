/*
 * Drives a panel's fade-in when it is enabled and its fade-out on request, using the legacy
 * Animation clips named in fadeIn and fadeOut. When time scale is active the clip plays normally
 * and waits in scaled seconds; otherwise PlayUnTimeScale steps the clip by real time. Both
 * fade-out paths call the subclass's OnFadeOutEnd and then release the panel's head slot in
 * UILineUpHandle, which lets the next queued panel open. isFadeEnd is false while a fade runs and
 * true once it finishes.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;
using Assets.Scripts.Event;
using System;
using Assets.Scripts.GameStart;

namespace Assets.Scripts.UI
{
public abstract class UI_Panel_Base : UIBase
{
    public Animation anim;
    public string fadeIn = "UI_Box_FadeIn";
    public string fadeOut = "UI_Box_FadeOut";
    protected bool isFadeEnd;
    protected bool useTimeScale = true;
    public abstract void OnFadeOutEnd();
    /// <summary>
    /// This runs on every enable, so a panel that is hidden and shown again replays its fade-in.
    /// </summary>
    protected void OnEnable()
    {
        // WaitForSeconds never finishes while timeScale is 0, so the clip is stepped by real time.
        // This path passes no callback, so OnFadeInEnd runs after the clip and SetZInLayer before it.
        if (useTimeScale && Time.timeScale != 0)
        {
            isFadeEnd = false;
            StartCoroutine(OnFadeIn());
        }
        else // 时间缩放为0
        {
            isFadeEnd = false;
            SetZInLayer();
            StartCoroutine(OnFadeInUnTimeScale());
        }
    }

    private IEnumerator OnFadeInUnTimeScale()
    {
        yield return StartCoroutine(PlayUnTimeScale(anim, fadeIn, null));
        OnFadeInEnd();
    }

    private IEnumerator OnFadeIn()
    {
        SetZInLayer();

        if (anim != null)
        {
            anim.Play(fadeIn);
            yield return new WaitForSeconds(anim[fadeIn].length);
            isFadeEnd = true;
            yield return 1;
        }
        else
        {
            isFadeEnd = true;
            yield return 1;
        }

        OnFadeInEnd();
    }

    public virtual void OnFadeInEnd()
    {
    }

    private void SetZInLayer()
    {
        var cacheAnchoredPosition = gameObject.GetComponent<RectTransform>().anchoredPosition3D;
        // Z is the sibling index times -10, so later siblings sit nearer the camera: index 3 gives
        // z = -30, and index 0 gives 0.
        gameObject.GetComponent<RectTransform>().anchoredPosition3D = new Vector3(cacheAnchoredPosition.x, cacheAnchoredPosition.y, transform.GetSiblingIndex() * -10);
    }

    public void FadeOut()
    {
        // The click sound event is sent before either path runs, including when no clip is
        // assigned.
        EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
        if (useTimeScale && Time.timeScale != 0)
        {
            isFadeEnd = false;
            StartCoroutine(OnFadeOut());
        }
        else // 时间缩放为0
        {
            isFadeEnd = false;
            StartCoroutine(PlayUnTimeScale(anim, fadeOut, OnFadeOutEnd));
        }
    }

    private IEnumerator OnFadeOut()
    {
        if (anim != null)
        {
            anim.Play(fadeOut);
            yield return new WaitForSeconds(anim[fadeOut].length);
            yield return 1;
            isFadeEnd = true;
            // OnFadeOutEnd runs before OutLineUp, so the subclass finishes its close before
            // UILineUpHandle shows the next queued panel.
            OnFadeOutEnd();
            UIManager.Instance.mUILineUpHandle.OutLineUp(uiName);
        }
        else
        {
            isFadeEnd = true;
            OnFadeOutEnd();
            UIManager.Instance.mUILineUpHandle.OutLineUp(uiName);
            yield return 1;
        }
    }

    protected IEnumerator PlayUnTimeScale(Animation animation, string clipName, Action onComplete)
    {
        // 不受时间缩放影响的动画
        if (anim != null)
        {
            AnimationState animationState = animation[clipName];
            bool isPlaying = true;
            float progressTime = 0f;
            float currentTime = 0f;
            float lastTime = 0f;
            float currentDeltaTime = 0f;

            animation.Play(clipName);
            lastTime = Time.realtimeSinceStartup;
            while (isPlaying)
            {
                currentTime = Time.realtimeSinceStartup;
                currentDeltaTime = currentTime - lastTime;
                lastTime = currentTime;
                progressTime += currentDeltaTime;
                // normalizedTime is set by hand from elapsed real seconds: with a 0.5 s clip, 0.2
                // s elapsed gives 0.4.
                animationState.normalizedTime = progressTime / animationState.length;
                if (progressTime >= animationState.length) //已经超过动画片段长度
                {
                    // A looping clip resets progress to zero and never leaves the loop, so
                    // onComplete runs only for non-looping clips.
                    if (animationState.wrapMode != WrapMode.Loop)
                        isPlaying = false;
                    else
                        progressTime = 0.0f;
                }
                yield return new WaitForEndOfFrame();
            }
            yield return null;

            isFadeEnd = true;
            // With a null callback, as from the fade-in path, OutLineUp is not called, so the
            // panel keeps its place at the head of the queue.
            if (onComplete != null)
            {
                onComplete();
                UIManager.Instance.mUILineUpHandle.OutLineUp(uiName);
            }
        }
        else
        {
            isFadeEnd = true;
            if (onComplete != null)
            {
                onComplete();
                UIManager.Instance.mUILineUpHandle.OutLineUp(uiName);
            }
        }
    }
}
}
