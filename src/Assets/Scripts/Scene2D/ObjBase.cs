/*
 * Base component for placed scene objects that need a child named "Obj" and can play a one-off
 * placement effect. Awake caches that child in ObjBeShow for subclasses. LoadFx spawns the effect
 * named in fxName from the pool. It parents the effect under "Obj/fx_toufang" and starts a
 * coroutine that destroys it after three seconds. The effect is skipped when fxName is empty or
 * that child is missing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.FrameWork.Managers;

namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// 场景摆放物件的物件，货架、啤酒机、厨房的父类
    /// </summary>
    public class ObjBase : MonoBehaviour
    {
        protected GameObject ObjBeShow;
        [Header("投放时的粒子特效")]
        public string fxName;

        private Transform _fxRoot;

        /// <summary>
        /// 投放时生成粒子的地方
        /// </summary>
        protected Transform fxRoot
        {
            get
            {
                // The lookup runs again on every read, so _fxRoot only ever holds the result of
                // the latest access.
                _fxRoot = transform.Find("Obj/fx_toufang");
                return _fxRoot;
            }
        }

        protected GameObject fxGob;

        protected void Awake()
        {
            // Logs the parent's name when the "Obj" child is missing; the next line's lookup is
            // not guarded.
            if (transform.Find("Obj") == null)
            {
                Debug.LogError(transform.parent.name + "没有Obj物件");

            }
            ObjBeShow = transform.Find("Obj").gameObject;
        }

        private void Start()
        {
        }

        /// <summary>
        /// 生成特效
        /// </summary>
        protected void LoadFx()
        {
            if (string.IsNullOrEmpty(fxName))
            {
                return;
            }
            if (fxRoot == null)
            {
                Debug.LogError("粒子路径为空");
                return;
            }
            // Spawned into the pool group of SceneRoot's objectRoot; fxGob keeps only the most
            // recent spawn.
            fxGob = UDCore.UD.Unity.TSingleBehaviour<PoolManager>.Instance.Spawn(fxName, SceneRoot.instance.objectRoot.poolGroupName, typeof(GameObject), true) as GameObject;
            // Passing false keeps the effect's local position, so it appears at fxRoot's position
            // instead of keeping its pool position.
            fxGob.transform.SetParent(fxRoot, false);
            StartCoroutine(WaiteDesFx());
        }

        private IEnumerator WaiteDesFx()
        {
            // The effect lives for three seconds from the LoadFx call.
            yield return new WaitForSeconds(3f);
            Destroy(fxGob);
        }

        private void Update()
        {

        }
    }
}
