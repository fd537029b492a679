/*
 * Plays a queue of Spine animations on the SkeletonGraphic of the "charter" child, mirroring each
 * name onto an optional "follow" child. PlayAnimation fills the queue, skipping empty names, and
 * Play takes one name at a time: each name but the last plays once and its Complete event calls
 * Play again, while the last one loops and is remembered so the same final name is not restarted.
 * On first play the graphic's material is replaced by a private copy of the pooled material, which
 * SetMain tints and OnDestroy destroys.
 */
using System;
using System.Collections.Generic;
using Assets.Scripts.FrameWork.Managers.Pool;
using Spine;
using UDCore.UD.Single;
using UnityEngine;


namespace Assets.Scripts.UI.Viewer.StoryDialogue
{
    /// <summary>
    /// 对话框内角色动作
    /// </summary>
    public partial class DialogueSpinePlayer : MonoBehaviour
    {
        private Material mMaterial;
        private Spine.Unity.SkeletonGraphic graphic;
        private string mLastAnimation;
        private List<string> mAnimations = new List<string>();
        /// <summary>
        /// Dim tint that SetMain applies to a speaker who is not highlighted.
        /// </summary>
        private Color mColor = new Color(154.0f / 255, 135.0f / 255, 135.0f / 255, 1.0f);
        private Spine.Unity.SkeletonGraphic followGraphic;

        void Awake()
        {
            mAnimations.Clear();
            var follow = transform.Find("follow");
            if (follow != null)
            {
                followGraphic = follow.gameObject.GetComponent<Spine.Unity.SkeletonGraphic>();
            }
        }

        public void PlayAnimation(string[] aniName)
        {
            if (aniName != null)
            {
                int len = aniName.Length;
                if (len > 0)
                {
                    // mLastAnimation only holds a name once that name is looping, so a repeat
                    // request for the looping pose returns here.
                    if (aniName[len - 1].Equals(mLastAnimation))//这样就不会重新播最后一个动画，也不会重新播浏览状态引起闪白光
                    {
                        Debug.Log("动作一致不处理");
                        return;
                    }
                    mAnimations.Clear();
                    // Cleared so that if the new queue fails, a later call with the same final
                    // name is not skipped.
                    mLastAnimation = "";
                    for (int i = 0; i < len; i++)
                    {
                        if (!string.IsNullOrEmpty(aniName[i]))
                        {
                            mAnimations.Add(aniName[i]);
                        }

                    }
                    // Clearing tracks and unhooking Complete keeps a chain left over from an
                    // earlier call from advancing the new queue.
                    stopAllAni();
                    Play();
                }
            }
        }

        private void Play()
        {
            if (graphic == null)
            {
                var child = transform.Find("charter");
                if (child != null)
                {
                    graphic = child.gameObject.GetComponent<Spine.Unity.SkeletonGraphic>();
                }
                if (graphic != null && graphic.material != null)
                {
                    // The pooled material is looked up by the current material's name and copied,
                    // so tinting this speaker leaves other users of that material unchanged.
                    var mat = PoolSpinMaterial.Instance.GetMaterial(graphic.material.name);
                    if (mat != null)
                    {
                        mMaterial = GameObject.Instantiate(mat);
                        graphic.material = mMaterial;
                    }
                }
            }
            if (mAnimations.Count > 0)
            {
                var ani = mAnimations[0];
                mAnimations.RemoveAt(0);
                if (mAnimations.Count > 0)
                {
                    // Subscribing before SetAnimation lets a throwing name fall through to
                    // Animation_Complete, which skips it. Example: for ["a","bad","c"], "a" plays
                    // once, "bad" throws and is skipped, and "c" loops and becomes mLastAnimation.
                    graphic.AnimationState.Complete += Animation_Complete;
                    try
                    {
                        graphic.AnimationState.SetAnimation(0, ani, false);
                    }
                    catch (Exception e)
                    {
                        Animation_Complete(null);
                    }
                }
                else
                {
                    mLastAnimation = ani;
                    try
                    {
                        graphic.AnimationState.SetAnimation(0, ani, true);

                    }
                    catch (Exception e)
                    {
                        mLastAnimation = null;//播非循环动作时出错置空
                    }

                }
                if (followGraphic != null)
                {
                    // The follow graphic loops every name, intermediate ones included, and
                    // stopAllAni does not clear its tracks.
                    followGraphic.AnimationState.SetAnimation(0, ani, true);
                }

            }
        }

        private void Animation_Complete(TrackEntry trackentry)
        {
            // Unhooking before Play means each completion advances the queue by exactly one name.
            graphic.AnimationState.Complete -= Animation_Complete;
            Play();
        }

        public void SetMain(bool ismain)
        {
            // Has no effect until the first Play has created mMaterial.
            if (mMaterial != null)
            {
                if (ismain)
                {
                    mMaterial.SetColor("_Color", Color.white);
                }
                else
                {
                    mMaterial.SetColor("_Color", mColor);
                }
            }
        }

        private void stopAllAni()
        {
            if (graphic != null)
            {
                graphic.AnimationState.ClearTracks();
                graphic.AnimationState.Complete -= Animation_Complete;
            }
        }

        void OnDestroy()
        {
            if (graphic != null)
            {
                graphic.AnimationState.Complete -= Animation_Complete;
                graphic = null;
            }
            if (mMaterial != null)
            {
                UnityEngine.Object.DestroyImmediate(mMaterial);
                mMaterial = null;
            }
            mLastAnimation = null;
            mAnimations = null;
        }
    }
}
