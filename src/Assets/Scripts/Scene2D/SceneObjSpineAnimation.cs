/*
 * Drives a Spine SkeletonAnimation on the "Obj" child. The idle animation is chosen from the
 * current scene level: levels 1 to 3 map to idel_lev1 to idel_lev3. Any other level leaves the
 * current animation running. Serving spawns the placement effect and switches to the serving
 * animation.
 */
using UnityEngine;
using Spine.Unity;
using UDCore.UD.Unity;
using Assets.Scripts.FrameWork.Managers;

namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// 场景物件使用Spine 进行动画绘制
    /// </summary>
    public class SceneObjSpineAnimation : SceneObjBase
    {
        SkeletonAnimation skeletonAnimation;

        string idel_lev1 = "idel_lev1";
        string idel_lev2 = "idel_lev2";
        string idel_lev3 = "idel_lev3";
        string serving = "serving";
        /// <summary>
        /// base.Awake must run first, because it sets ObjBeShow, where the skeleton is looked up.
        /// </summary>
        private new void Awake()
        {
            base.Awake();
            skeletonAnimation = ObjBeShow.GetComponent<SkeletonAnimation>();
        }

        private void Start()
        {
            // Calls the empty SceneObjBase.Start.
            base.Start();
        }

       
        public override void PlayCurrentLevAnima()
        {
            // For example, level 2 selects idel_lev2; level 0 or 4 falls to default and changes
            // nothing.
            switch (TSingleBehaviour<GameDataManager>.Instance.currentSceneLev)
            {
                default:
                    break;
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
        /// 播放空闲动画lev1
        /// </summary>
        private void PlayIdelAnima_lev1()
        {
            // Assigning AnimationName makes the SkeletonAnimation switch to that animation.
            skeletonAnimation.AnimationName = idel_lev1;
        }

        private void PlayIdelAnima_lev2()
        {
            skeletonAnimation.AnimationName = idel_lev2;
        }

        private void PlayIdelAnima_lev3()
        {
            skeletonAnimation.AnimationName = idel_lev3;
        }

        public override void PlayServingAnima()
        {
            // LoadFx returns silently when fxName is empty or fx_toufang is missing; the animation
            // still switches.
            LoadFx();
            skeletonAnimation.AnimationName = serving;
        }
    }
}
