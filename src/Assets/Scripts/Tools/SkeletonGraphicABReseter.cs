/*
 * At Start, rebuilds the Spine SkeletonGraphic on this object from assets fetched through
 * PoolManager. When spinePath is set, it builds a new SkeletonDataAsset, copying scale and mix
 * settings from any existing one or using defaults. It fills that asset with one atlas
 * (spinePath+".atlas" with spinePath+"_Material") and the spinePath+".skel" data, then assigns it
 * and reinitializes the graphic. Finally it starts animName on track 0 and applies timeScale.
 * Nothing happens without a SkeletonGraphic or with an empty spinePath.
 */
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using Spine.Unity;
using UnityEngine;

namespace Assets.Scripts.Tools
{
    public class SkeletonGraphicABReseter : MonoBehaviour
    {
        /// <summary>
        /// ab包路径，结尾不带"/"
        /// </summary>
        public string spinePath = "";
        /// <summary>
        /// 动画名称
        /// </summary>
        public string animName = "";
        /// <summary>
        /// 动画速度
        /// </summary>
        public float timeScale = 1;
        private Spine.Unity.SkeletonGraphic skg;

        public bool loop = false;
        void Start()
        {
            skg = gameObject.GetComponent<Spine.Unity.SkeletonGraphic>();
            if (skg == null)
            {
                return;
            }
            ResetSkData();
        }

        private void ResetSkData()
        {
            if (spinePath.Length > 0)
            {
                SkeletonDataAsset skd = skg.skeletonDataAsset;
                if (skd == null)
                {
                    // Defaults for a graphic without a data asset: no per-pair mixes, scale 0.01,
                    // default mix 0.2 s.
                    skd = ScriptableObject.CreateInstance<SkeletonDataAsset>();
                    skd.fromAnimation = new string[0];
                    skd.toAnimation = new string[0];
                    skd.duration = new float[0];
                    skd.scale = 0.01f;
                    skd.defaultMix = 0.2f;
                }
                else
                {
                    // A fresh asset carries no skeleton data cached from the previous files.
                    SkeletonDataAsset src = skd;
                    skd = ScriptableObject.CreateInstance<SkeletonDataAsset>();
                    skd.fromAnimation = src.fromAnimation;
                    skd.toAnimation = src.toAnimation;
                    skd.duration = src.duration;
                    skd.scale = src.scale;
                    skd.defaultMix = src.defaultMix;
                }

                // A single atlas slot; the loop fills each slot with a newly created AtlasAsset.
                AtlasAsset[] atlasAssets = new AtlasAsset[1];
                for (int i = 0;i< atlasAssets.Length;i++)
                {
                   AtlasAsset atlasAsset = ScriptableObject.CreateInstance<AtlasAsset>();
                    // Each asset is requested by name from the bundle at spinePath; a missing or
                    // wrong-typed result becomes null through the as cast.
                    atlasAsset.atlasFile = TSingleBehaviour<PoolManager>.Instance.Spawn(spinePath + ".atlas",spinePath, typeof(TextAsset)) as TextAsset;
                    atlasAsset.materials = new Material[1];                                       
                    atlasAsset.materials[0]= TSingleBehaviour<PoolManager>.Instance.Spawn(spinePath + "_Material",spinePath, typeof(Material)) as Material;
                    atlasAssets[i] = atlasAsset;
                }

                skd.atlasAssets = atlasAssets;
                skd.skeletonJSON = TSingleBehaviour<PoolManager>.Instance.Spawn(spinePath + ".skel",spinePath, typeof(TextAsset)) as TextAsset;

                
                skg.skeletonDataAsset = skd;
               
                //如果设置初始化，必须在里面加入skd，否则会断开引用
                skg.Initialize(true);

                if (!string.IsNullOrEmpty(animName))
                {
                    skg.AnimationState.SetAnimation(0, animName, loop);

                }

                // TimeScale is set even when animName is empty and applies to every track of the
                // state.
                skg.AnimationState.TimeScale = timeScale;

            }
        }
    }
}
