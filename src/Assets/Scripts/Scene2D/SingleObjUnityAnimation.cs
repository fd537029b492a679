/*
 * Plays legacy Animation clips on ObjBeShow for a single display object: PlayCurrentLevAnima picks
 * one of three idle clips from GameDataManager's current scene level, and PlayServingAnima calls
 * LoadFx and plays the serving clip. Unassigned clips make the matching call do nothing.
 */
using UDCore.UD.Unity;
using UnityEngine;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Event;

namespace Assets.Scripts.Scene2D
{
    public class SingleObjUnityAnimation : SingleObjBase 
    {

        /// <summary>
        /// Taken from ObjBeShow in Awake after base.Awake; null when that object has no Animation
        /// component.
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

            // Levels outside 1 to 3 match no case, so no idle clip is started.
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
        /// Private, so idle clips are only reachable through PlayCurrentLevAnima; an unassigned
        /// idle_Lev1 leaves the current clip playing.
        /// </summary>
        private void PlayIdelAnima_lev1()   //摆放中的动画
        {
            if (idle_Lev1 != null)
            {
                // The clip must be set before Play, since Play without arguments plays the default
                // clip.
                _animation.clip = idle_Lev1;
                _animation.Play();
            }
        }

        private void PlayIdelAnima_lev2()   //摆放中的动画
        {
            if (idle_Lev2 != null)
            {
                _animation.clip = idle_Lev2;
                _animation.Play();
            }
        }

        private void PlayIdelAnima_lev3()   //摆放中的动画
        {
            if (idle_Lev3 != null)
            {
                _animation.clip = idle_Lev3;
                _animation.Play();
            }
        }



        public override void PlayServingAnima()
        {
            // The guard covers LoadFx too, so an unassigned serving clip produces no effect at
            // all.
            if(serving != null)
            {
        
                LoadFx();   //其他表现
 
                _animation.clip = serving;
                _animation.Play();
            }
        }


        void Update()
        {

        }

    }
}
