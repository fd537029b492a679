/*
 * Adds click animations on top of the base click sound. Awake caches whichever Animator and legacy
 * Animation components the object has. OnClick plays the sound, then sets a random "state" integer
 * on the Animator and plays the click clip on the Animation, so an object with both components
 * runs both. PlayAnimation registers a clip with the Animation if needed, makes it the default
 * clip and plays it.
 */
using Assets.Scripts.FrameWork.Managers;
using System;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.SceneGameObject
{
    public class SceneGameObjectNormal : SceneGameObjectBase
    {
        Animator aniCtr;//可能是动画控制者
        Animation anima;//也可能是动画
        public int clickAnimationNum = 1;//点击播放动画的参数

        public AnimationClip normalClickAni;    //基本的点击播放动画(播放了就会自动播放idle动画（普通状态的常态动画）)

        public AnimationClip changeSkinAni;     //改变皮肤时候的动画

        void Awake()
        {
            aniCtr = GetComponent<Animator>();
            anima = GetComponent<Animation>();
        }

        protected override void Start()
        {
            base.Start();
        }

        public override void OnClick()
        {
            base.OnClick();
            PlayAnimator();
            PlayNormalAnimation();
        }

        private void PlayAnimator()
        {
            if (aniCtr != null)
            {
                // The integer Random.Range excludes its maximum, so clickAnimationNum 3 yields 1,
                // 2 or 3, and the default 1 always yields 1.
                int tmpValue = UnityEngine.Random.Range(1, clickAnimationNum+1);
                Debug.Log("PlayAnimation"+ tmpValue);
                aniCtr.SetInteger("state", tmpValue);
            }
        }
        /// <summary>
        /// 播放普通点击动画
        /// </summary>
        public void PlayNormalAnimation()
        {
            PlayAnimation(normalClickAni);
        }

        /// <summary>
        /// 播放改变服装时使用的动画
        /// </summary>
        public void PlayChangeSkinAnimation()
        {
            PlayAnimation(changeSkinAni);
        }

        public void PlayAnimation(AnimationClip _ac){
            if (anima != null)
            {
                if (_ac != null)
                {
                    // The clip is added only when no clip with that name is registered, so
                    // repeated plays don't add it again.
                    if (anima.GetClip(_ac.name) == null)
                    {
                        anima.AddClip(_ac, _ac.name);
                    }
                    anima.clip = _ac;
                }
                // With a null clip this replays the Animation's current default clip.
                anima.Play();
                Debug.Log("PlayAnimation");
            }
        }

        protected override void Update()
        {
            base.Update();
        }
    }
}
