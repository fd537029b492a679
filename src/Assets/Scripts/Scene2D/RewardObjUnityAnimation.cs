/*
 * Plays the idle clip on the Animation component of child "Obj" at start, and switches to the
 * click clip when PlayClickAnimation is called.
 */
using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// 奖励物件的动画控制
    /// </summary>
    public class RewardObjUnityAnimation : MonoBehaviour
    {
        protected Animation animation;
        [Header("默认动画")]
        public AnimationClip idle_Animation;
        [Header("点击动画")]
        public AnimationClip click_Animation;
        private void Awake()
        {
            // Requires a child named "Obj" that has an Animation component.
            animation = transform.Find("Obj").GetComponent<Animation>();

        }

        private void Start()
        {
            animation.clip = idle_Animation;
            animation.Play();
        }
        public void PlayClickAnimation()
        {
            // Replaces the current clip, so the idle clip stops when the click clip starts.
            animation.clip = click_Animation;
            animation.Play();
        }

        private void Update()
        {

        }
    }
}
