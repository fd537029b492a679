/*
 * Base class for the handbook tab pages. Awake caches the tab's Animation and calls the subclass's
 * SetLocalParam to set its page sizes. Init builds the page data once. TabFadeIn plays the tab
 * animation, and FadeIn and FadeOut play the clips named on anim.
 */
using UnityEngine;
namespace Assets.Scripts.UI.Viewer.HandBook
{
    //基本框架脚本
    public abstract class HandBook_BaseSpace : MonoBehaviour
    {
        public GameObject tab;
        private Animation tabAnim;
        public Animation anim;
        public HandBookPanel parentUI;
        public string fadeInName;
        public string fadeOutName;
        /// <summary>
        /// Init checks this flag, so InitData runs only on the first call and later calls do
        /// nothing.
        /// </summary>
        private bool inited = false;

        public abstract void SetLocalParam();
        public abstract void InitData();
        
        private void Awake()
        {
            tabAnim = tab.GetComponent<Animation>();
            SetLocalParam();
        }

        //初始化数据
        public void Init()
        {
            if (!inited)
            {
                InitData();
                inited = true;
            }
        }

        // 入场第一个动画，播放Tab的动效
        public void TabFadeIn()
        {
            tabAnim.Play();
        }

        //第二个动画，播放主动效
        public void FadeIn()
        {
            anim.Play(fadeInName);
        }

        public void FadeOut()
        {
            anim.Play(fadeOutName);
        }
    }
}
