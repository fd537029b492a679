/*
 * Plays a one-shot Spine animation on a UI skeleton with its effect shown. When the animation
 * completes, it records a completion flag in PlayerPrefs for the current user and task, then
 * closes the kitchens view.
 */
namespace Assets.Scripts.kitchensPanelNew
{
    using DG.Tweening;
    using Spine.Unity;
    using UDCore.UD.Single;
    using UnityEngine;
    using UnityEngine.UI;
    using Assets.Scripts.FrameWork.Managers.Pool;
    using Assets.Scripts.FrameWork.Managers;
    using Assets.Scripts.kitchensPanel;
    using Spine;
    using Assets.Scripts.UI.Viewer.Kitchens;

    public class KitchensSpine : KitchensLoadingBase
    {
        public SkeletonGraphic graphic;
        public GameObject effect;

        private bool IsPlaying = false;

        protected override void Awake()
        {
            base.Awake();
            // Swaps in a pooled material with the same name; if the pool returns null, the
            // original material stays.
            if (graphic != null && graphic.material != null)
            {
                Material mat = PoolSpinMaterial.Instance.GetMaterial(graphic.material.name);
                if (mat != null)
                {
                    graphic.material = mat;
                }
            }
            if (effect != null)
            {
                effect.SetActive(false);
            }
        }

        public void Play()
        {
            // IsPlaying is only ever set to true, so later Play calls on the same instance do
            // nothing.
            if (!IsPlaying)
            {
                IsPlaying = true;
                graphic.AnimationState.Complete += AnimationState_Complete;
                effect.SetActive(true);
                graphic.AnimationState.SetAnimation(0, "animation2", false);
            }
        }

        void AnimationState_Complete(TrackEntry trackEntry)
        {
            // Unsubscribes first so this handler runs once per Play.
            graphic.AnimationState.Complete -= AnimationState_Complete;
            // The key is UserID, an underscore, then the task ID; for example, user 42 on task 7
            // stores "42_7" = "1".
            PlayerPrefs.SetString(GameDataManager.Instance.UserID + "_" + GameLevelManagerNew.Instance.taskData.ID, "1");
            GameLevelManagerNew.Instance.ShowKitchens(false);
        }
    }
}
