/*
 * Plays legacy Animation clips on ObjBeShow: an idle clip chosen by GameDataManager's current
 * scene level, or a serving clip preceded by LoadFx. Each play method sets the clip and then calls
 * Play, and each skips work when its clip is unassigned.
 */
using UDCore.UD.Unity;
using UnityEngine;
using Assets.Scripts.FrameWork.Managers;

namespace Assets.Scripts.Scene2D
{
    public class SceneObjUnityAnimation : SceneObjBase 
    {

        /// <summary>
        /// Fetched from ObjBeShow in Awake after base.Awake; null if that object carries no
        /// Animation component.
        /// </summary>
        protected Animation _animation;

        [Header("一级场景时默认动画")]
        public AnimationClip idle_Lev1;
        [Header("二级场景时默认动画")]
        public AnimationClip idle_Lev2;

        [Header("三级场景时默认动画")]
        public AnimationClip idle_Lev3;

        [Header("投放动画")]
        public AnimationClip serving;  //投放动画

        void Awake()
        {
            base.Awake();
            _animation = ObjBeShow.GetComponent<Animation>();
        }

        void Start()
        {

            base.Start();
        }


        public override void PlayCurrentLevAnima()
        {
            // Only levels 1, 2 and 3 are handled; any other value plays nothing and leaves the
            // current animation running.
            switch (GameDataManager.Instance.currentSceneLev)
            {
                case 1:

                    PlayIdelAnima_lev1();
                    break;

                case 2:

                    PlayIdelAnima_lev2();

                    break;

                case 3:

                    PlayIdelAnima_lev3();

                    break;
            }

        }


        /// <summary>
        /// With idle_Lev1 unassigned this does nothing, so whatever clip was playing keeps playing.
        /// </summary>
        public void PlayIdelAnima_lev1()   //摆放中的动画
        {
            if (idle_Lev1 != null)
            {
                // Clip is assigned before the argument-less Play, which plays the component's
                // default clip, so this order selects the new clip.
                _animation.clip = idle_Lev1;
                _animation.Play();
            }
        }

        public void PlayIdelAnima_lev2()   //摆放中的动画
        {
            if (idle_Lev2 != null)
            {
                _animation.clip = idle_Lev2;
                _animation.Play();
            }
        }

        public void PlayIdelAnima_lev3()   //摆放中的动画
        {
            if (idle_Lev3 != null)
            {
                _animation.clip = idle_Lev3;
                _animation.Play();
            }
        }



        /// <summary>
        /// With no serving clip, LoadFx is skipped as well, not only the animation.
        /// </summary>
        public override void PlayServingAnima()
        {
            if(serving != null)
            {
        
                LoadFx();   //其他表现
 
                _animation.clip = serving;
                _animation.Play();
            }
        }




    }
}
