/*
 * Pops up a special guest card. InitData plays a sound, brings the parent to the front, fills the
 * portrait from PoolManager and the texts from LanguageManager, and starts PlayAnimation. That
 * coroutine pauses game time, steps the clip named clipName by real time, then hooks the button to
 * ClickButton. ClickButton restores time, hides the card and removes SpecialGuestPanel. OnDisable
 * drops the button's listeners so a reused card does not stack handlers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using UDCore.UD.Unity;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;

namespace Assets.Scripts.UI.Viewer.SpecialGuest
{
    public class RoleTip : MonoBehaviour
    {
        public Image image;
        public Text text;

        public Text roleName;
        public Text buttomTip;

        public Button button;

        public string clipName;

        private Animation _animation;

        private void Awake()
        {
            _animation = GetComponent<Animation>();
        }

        void Start()
        {

        }

        public void InitData(string RoleRes, string LangugeId, string RoleName)
        {
            TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_theme_guestboard);

            // SetAsLastSibling on the parent draws the whole card above its siblings.
            this.transform.parent.SetAsLastSibling();
            StartCoroutine(PlayAnimation());
            if (!string.IsNullOrEmpty(RoleRes))
            {
                // The sprite is spawned into the pool named after SpecialGuestPanel, which that
                // panel destroys in its OnDestroy. A null or empty RoleRes keeps the current
                // sprite.
                Sprite roleSp = TSingleBehaviour<PoolManager>.Instance.Spawn(RoleRes, PanelViewName.SpecialGuestPanel, typeof(Sprite)) as Sprite;
                if (roleSp != null)
                {
                    this.image.sprite = roleSp;
                    this.image.SetNativeSize();
                }
            }
            this.text.text = LanguageManager.Instance.GetLanguageStr(LangugeId);
            this.roleName.text = LanguageManager.Instance.GetLanguageStr(RoleName);
            this.buttomTip.text = LanguageManager.Instance.GetLanguageStr("Tap_continue");
        }

        IEnumerator PlayAnimation()
        {
            //只要substance暂停后，动画就会停在当前帧
            Time.timeScale = 0;
            // With timeScale just set to 0, playback goes through the manual branch below, which
            // does not depend on scaled time.
            if (Time.timeScale == 1)
            {
                //播放动画
                _animation.Play();
            }
            else
            {
                //取得当前动画
                AnimationState state = _animation[clipName];
                //动画播放状态
                bool isPlaying = true;
                //当前动画的时间
                float frameTime = 0.0f;
                float realTimeLastFrame = 0.0f;
                float realTimeThisFrame = 0.0f;
                float deltaRealTime = 0.0f;
                bool reversePlaying = false;
                //播放动画
                _animation.Play(clipName);
                // Seeding with the current real time keeps the first delta small instead of it
                // covering the whole time since startup.
                realTimeLastFrame = Time.realtimeSinceStartup;

                while (isPlaying)
                {
                    // realtimeSinceStartup keeps running while timeScale is 0, so each real delta
                    // advances frameTime. Sample then applies normalizedTime; for example, a 2 s
                    // clip at frameTime 0.5 sits at 0.25, or at 0.75 when playing in reverse.
                    realTimeThisFrame = Time.realtimeSinceStartup;
                    deltaRealTime = realTimeThisFrame - realTimeLastFrame;
                    realTimeLastFrame = realTimeThisFrame;

                    //计算动画时间
                    frameTime += deltaRealTime;
                    //设置动画时间
                    state.normalizedTime = reversePlaying ? 1.0f - frameTime / state.length : frameTime / state.length;
                    //对动画进行采样，也就是对当前帧进行刷新
                    _animation.Sample();

                    //如果播放结束
                    if (frameTime >= state.length)
                    {
                        //根据循环模式判定动画播放方式
                        switch (state.wrapMode)
                        {
                            //一直停在最后一帧
                            case WrapMode.ClampForever:
                                // ClampForever, Default, Once and any other mode end the loop.
                                // Loop restarts at zero and PingPong also flips direction, so for
                                // those two isPlaying stays true.
                                isPlaying = false;
                                break;
                            //循环
                            case WrapMode.Loop:
                                frameTime = 0.0f;
                                break;
                            //从后往前
                            case WrapMode.PingPong:
                                frameTime = 0.0f;
                                reversePlaying = !reversePlaying;
                                break;
                            //默认
                            case WrapMode.Default:
                                Debug.LogWarning("A Default Anim Finished. Animation should be played with wrap mode specified.");
                                isPlaying = false;
                                break;
                            //播放一次
                            case WrapMode.Once:
                                isPlaying = false;
                                break;

                            //剩余其他参数暂时未用
                            default:
                                isPlaying = false;
                                break;
                        }
                    }
                    // WaitForEndOfFrame still resumes on each rendered frame with timeScale at 0,
                    // so the loop keeps stepping.
                    yield return new WaitForEndOfFrame();
                }
                yield return null;
                // The click listener is added only after the clip finishes, so the card cannot be
                // dismissed mid-animation.
                button.onClick.AddListener(ClickButton);

                state = null;
            }
        }

        // button method
        void ClickButton()
        {
            // Restoring timeScale to 1 resumes the game paused in PlayAnimation.
            Time.timeScale = 1;
            gameObject.SetActive(false);
            UIManager.Instance.DelUI(PanelViewName.SpecialGuestPanel);
        }

        void OnDisable()
        {
            button.onClick.RemoveAllListeners();
        }

        void Update()
        {

        }
    }
}
