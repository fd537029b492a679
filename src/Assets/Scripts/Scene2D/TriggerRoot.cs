/*
 * Keeps the scene's trigger objects as children, and at runtime replaces them with every
 * GameObject in the current scene's trigger asset bundle. The bundle loads through WebRequestPool.
 * Its callback instantiates the prefabs, unloads the bundle and then asks SceneRoot to reload
 * paths, so path setup always follows trigger loading.
 */
using System;
using Assets.Scripts.FrameWork.Managers;
using UDCore.UD.Unity;
using UDCore.UD.Unity.Load.WWW;
using UDCore.UD.Unity.Path;
using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    public class TriggerRoot : MonoBehaviour
    {
        [HideInInspector]
        public int Index;
        void Start()
        {

        }

        /// <summary>
        /// In the editor, forces the tag and records the current child count as Index.
        /// </summary>
        private void OnValidate()
        {
            if(gameObject.tag != "AreaTriggerRoot")
            {
                gameObject.tag = "AreaTriggerRoot";
            }
            Index = transform.childCount;

        }

        /// <summary>
        /// 运行时重新加载Triggers
        /// </summary>
        public void ReloadTriggers()
        {
            UtilS2D.ClearChild(transform);
            LoadTriggerRunTime(GameDataManager.Instance.currentSceneName);
        }

        private void LoadTriggerRunTime(string lev)
        {
            // Builds the bundle path from the scene name; e.g. "5" gives
            // "public/ns/scenes/5/triggers.unity3d", which is resolved under the persistent path.
            string path = "public/ns/scenes/" + lev + "/triggers.unity3d";
            WWWRequestDataAssetBundle loaderRequest = new WWWRequestDataAssetBundle();
            loaderRequest.Url = GamePath.GetPersistentPathASyn(path);
            loaderRequest.CallBack = (bundle) =>
            {
                AssetBundle bundler = bundle.DownloadData;
                UnityEngine.Object[] prefabGs = bundler.LoadAllAssets<GameObject>();
                foreach (GameObject objG in prefabGs)
                {
                    // Passing false for worldPositionStays keeps each prefab's local transform
                    // relative to this root.
                    GameObject gou = Instantiate(objG, transform, false);
                }
                // Unload(false) frees the bundle but keeps the loaded assets and the instantiated
                // objects.
                bundler.Unload(false);
                SceneRoot.instance.InitPaths();
            };
            TSingleBehaviour<WebRequestPool>.Instance.AddAssetBundleTask(loaderRequest);
        }

        private void LoadTriggersEditor(string lev)
        {

        }

        void Update()
        {

        }
    }

}
