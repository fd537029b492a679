/*
 * Loads scenes additively through a coroutine, first asking PoolManager to load the same name.
 * When the load completes it broadcasts SceneLoad_LoadReady with the scene name. For the scene
 * named by Scene2D it also initialises SceneRoot.
 */
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using Assets.Scripts.Event;
using Assets.Scripts.Scene2D;
using System.Collections;

namespace Assets.Scripts.FrameWork.Managers
{
    public class SceneLoadManager : TSingleBehaviour<SceneLoadManager>
    {
        private string mViewSceneName = string.Empty;
        public string Scene2D = "Scene2D";
        /// <summary>
        /// Most recent load operation; each StartLoadScene call replaces it.
        /// </summary>
        private AsyncOperation ao;

        public void StartLoadScene(string sceneName)
        {
            StartCoroutine(Changing(sceneName));
        }

        public void UnLoadScene(string sceneName)
        {
            // Asynchronous, and no event is broadcast when the unload finishes.
            SceneManager.UnloadSceneAsync(sceneName);
        }

        IEnumerator Changing(string sceneName)
        {
            // Shared field: set again after the load so the ready event reports this call's scene.
            mViewSceneName = sceneName;

            //加入到加载管理器请求加载 等待加载结束之后才下一步
            PoolManager.Instance.Load(sceneName, sceneName);
            ao = SceneManager.LoadSceneAsync(sceneName, LoadSceneMode.Additive);
            // Yielding the AsyncOperation resumes the coroutine only after loading has finished.
            yield return ao;
            
            mViewSceneName = sceneName;
            SceneChangeSuccess();
        }

        private void SceneChangeSuccess()
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<string>(EnumEventType.SceneLoad_LoadReady, mViewSceneName));
            
            // Compared with the public Scene2D field, so changing that value changes which scene
            // triggers initialisation.
            if (mViewSceneName == Scene2D)
            {
                SceneRoot.instance.InitScene();
            }
        }

        public override void Clear()
        {

        }
    }
}
