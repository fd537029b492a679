/*
 * Drives a Spine SkeletonAnimation found on ObjBeShow by setting its AnimationName to one of four
 * fixed names, picked by GameDataManager's current scene level or by a serving request, which also
 * calls LoadFx first.
 */
using UDCore.UD.Unity;
using UnityEngine;
using Spine.Unity;
using Assets.Scripts.FrameWork.Managers;

namespace Assets.Scripts.Scene2D
{
    public class SingleObjSpineAnimation : SingleObjBase
    {
        SkeletonAnimation skeletonAnimation;       //动画类



        /// <summary>
        /// These strings are used as animation names, so they must match the animation names in the
        /// skeleton's data.
        /// </summary>
        string idel_lev1 = "idel_lev1";
        string idel_lev2 = "idel_lev2";
        string idel_lev3 = "idel_lev3";
        string serving = "serving";

        void Awake()
        {
            base.Awake();
            skeletonAnimation = ObjBeShow.GetComponent<SkeletonAnimation>();
        }

        void Start()
        {
           
            base.Start();
        }


        public override void PlayCurrentLevAnima()
        {
            // Only levels 1, 2 and 3 change the animation; any other level leaves the current one.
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


        private void PlayIdelAnima_lev1()   //摆放中的动画
        {
            // No check is made here; the name is always assigned, unlike the clip checks in the
            // Unity animation variant.
            skeletonAnimation.AnimationName = idel_lev1;
        }

        private void PlayIdelAnima_lev2()   //摆放中的动画
        {
            skeletonAnimation.AnimationName = idel_lev2;
        }

        private void PlayIdelAnima_lev3()   //摆放中的动画
        {
            skeletonAnimation.AnimationName = idel_lev3;
        }



        public override void PlayServingAnima()
        {

            // Runs unconditionally before the name change, so serving always triggers LoadFx and
            // then switches the animation.
            LoadFx();   //其他表现

            skeletonAnimation.AnimationName = serving;
        



    }

      

        void Update()
        {

        }


    }
}
