/*
 * Plays a full-screen transition overlay between scenes using two clips on a pooled Animation
 * object. mStatus enforces the order: Close runs only from 0 and moves to 1 while the closing clip
 * plays. Open runs only from 1 and moves to 2, and the end of the opening clip returns to 0. After
 * each stage finishes, the overall mask is force-closed and ET_Scene_StatusChange is dispatched,
 * false after closing and true after opening.
 */
using Assets.Scripts.Event;
using Assets.Scripts.GameStart;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Enum;
using System;
using System.Collections;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers
{
    public class ManagerChangeAnimation : TSingleBehaviour<ManagerChangeAnimation>
    {
        /// <summary>
        /// Spawned from the pool on the first Close and kept afterwards, hidden between
        /// transitions.
        /// </summary>
        private Animation mBlackAnimation;

        private string mCloseAnimationName = "fx_ui_raoquan1";
        private string mOpenAnimationName = "fx_ui_raoquan2";
        
        //0关闭 1打开黑幕 2打开白幕
        private int mStatus = 0;
        /// <summary>
        /// Only usable after Close has obtained the overlay; it reads the clip's length straight
        /// from the Animation.
        /// </summary>
        public float AnimLength(bool isClose = true)
        {
            string animName = isClose ? mCloseAnimationName : mOpenAnimationName;
            return mBlackAnimation[animName].length;
        }

        public void Close()
        {
            // Repeated Close calls during a transition are ignored.
            if(mStatus != 0)
            {
                return;
            }


            if (mBlackAnimation == null)
            {
                //从对象池中取物体
                GameObject go = PoolManager.Instance.Spawn("fx_ui_raoquan", PoolManager.Instance.mStaticSourceGroup) as GameObject;
                if (go != null)
                {
                    mBlackAnimation = go.GetComponent<Animation>();
                    UIManager.Instance.Show(go, EnumUILayer.ChangeAni);
                }
            }

            // If the pool returns nothing, the close event still goes out at once and mStatus
            // stays 0, so a later Open does nothing.
            if (mBlackAnimation != null)
            {
                mStatus = 1;

                // Moved to the last sibling so it draws above everything else in its layer.
                mBlackAnimation.transform.SetAsLastSibling();
                if (!mBlackAnimation.gameObject.activeSelf)
                {
                    mBlackAnimation.gameObject.SetActive(true);
                }
                // Stops every coroutine on this behaviour, including an unfinished earlier
                // playback.
                StopAllCoroutines();
                FModBridge.LoadingChange();
                StartCoroutine(Play(mCloseAnimationName, WaitBlack));
            }
            else
            {
                DispatchEvent(false);
            }
        }

        private void WaitBlack()
        {
            // Runs while the screen is covered, before listeners learn the close has finished.
            Resources.UnloadUnusedAssets();
            DispatchEvent(false);
        }

        public void Open()
        {
            if (mStatus != 1)
            {
                return;
            }
            if (mBlackAnimation != null)
            {
                StopAllCoroutines();
                // Halts the closing clip in case it is still playing when Open arrives.
                mBlackAnimation.Stop();
                mStatus = 2;
                StartCoroutine(Play(mOpenAnimationName, WaitWhite));
            }
        }

        private void WaitWhite()
        {
            DispatchEvent(true);
            // Hidden and returned to state 0, so the next Close can start a new transition.
            mBlackAnimation.gameObject.SetActive(false);
            mStatus = 0;
        }

        private void DispatchEvent(bool isOpen)
        {
            OverAllMaskMgr.Instance.ForceCloseMask();
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.ET_Scene_StatusChange, isOpen));
        }

        public override void Clear()
        {
        }

        /// <summary>
        /// At normal time scale it plays the clip and waits its length in scaled time. Otherwise it
        /// advances the clip by hand using real time, so it still plays when timeScale is 0.
        /// Example: a 0.5 s clip sampled every 0.1 s gets normalizedTime 0.2, 0.4 and so on, and
        /// reaches the end after five frames.
        /// </summary>
        IEnumerator Play(string clipName, Action onComplete)
        {
            if (Time.timeScale == 1)
            {
                mBlackAnimation.Play(clipName);
                yield return new WaitForSeconds(mBlackAnimation[clipName].length);
            }
            else
            {
                AnimationState state = mBlackAnimation[clipName];

                bool isPlaying = true;
                float progressTime = 0.0f;
                float timeAtLastFrame = 0.0f;
                float timeAtCurrentFrame = 0.0f;
                float deltaTime2 = 0.0f;
                bool isReversePlaying = false;

                mBlackAnimation.Play(clipName);
                timeAtLastFrame = Time.realtimeSinceStartup;
                while (isPlaying)
                {
                    timeAtCurrentFrame = Time.realtimeSinceStartup;
                    deltaTime2 = timeAtCurrentFrame - timeAtLastFrame;
                    timeAtLastFrame = timeAtCurrentFrame;

                    progressTime += deltaTime2;
                    // In PingPong mode, every other pass plays the clip backwards.
                    state.normalizedTime = isReversePlaying ? (1.0f - progressTime / state.length) : (progressTime / state.length);
                    mBlackAnimation.Sample();

                    // For Loop, PingPong and ClampForever the loop does not end by itself, so
                    // onComplete runs only for the other wrap modes.
                    if (progressTime >= state.length)
                    {
                        if (state.wrapMode == WrapMode.Once)
                        {
                            isPlaying = false;
                        }
                        else if (state.wrapMode == WrapMode.Loop)
                        {
                            progressTime = 0.0f;
                        }
                        else if (state.wrapMode == WrapMode.PingPong)
                        {
                            progressTime = 0.0f;
                            isReversePlaying = !isReversePlaying;
                        }
                        else if (state.wrapMode == WrapMode.Default)
                        {
                            Debug.LogWarning("A Default Anim Finished. Animation should be played with wrap mode specified.");
                            isPlaying = false;
                        }
                        else if ((state.wrapMode == WrapMode.ClampForever))
                        {
                            // stay at the last frame
                        }
                        else
                        {
                            isPlaying = false;
                        }

                    }

                    // WaitForEndOfFrame keeps resuming even when timeScale is 0, unlike
                    // WaitForSeconds.
                    yield return new WaitForEndOfFrame();
                }

                yield return null;

                state = null;
            }

            if (onComplete != null)
            {
                onComplete();
            }
        }
    }
}
