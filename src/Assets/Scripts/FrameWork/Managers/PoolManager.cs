/*
 * Resolves resource names through a lookup table to either a Resources path or an asset bundle
 * path, loads them synchronously or in a coroutine, and records each loaded asset or bundle in an
 * ObjectSave under a group name so that whole groups can be released together. Spawn and
 * SpawnAsync sit on top of Load and Loading and can clone the result. The cache methods hand
 * loaded prefabs to PoolGameObjectManager, which keeps ready instances per group. Init has to
 * finish before bundle loads can resolve dependencies, because GetDepends returns an empty list
 * while the manifest is still null. Groups listed in StaticGroups survive the bulk unload calls.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.UI.Enum;
using UDCore.UD.Unity;
using UDCore.UD.Unity.Data;
using UDCore.UD.Unity.Load;
using UDCore.UD.Unity.Load.Pool;
using UnityEngine;
using Assets.Scripts.Load;
using Assets.Scripts.Utils;

namespace Assets.Scripts.FrameWork.Managers
{

    /// <summary>
    /// Singleton behaviour that both loads resources and forwards instance caching to
    /// PoolGameObjectManager, using the same group name strings for both.
    /// </summary>
    public class PoolManager : TSingleBehaviour<PoolManager>
    {

        #region 对象的创建

        /// <summary>
        /// Group names that UnloadAllGroup keeps. The list is built on first access from
        /// mStaticSourceGroup, so changing that public field later does not update the list,
        /// although DestroyPoolExcept reads the field directly.
        /// </summary>
        private List<string> StaticGroups
        {
            get
            {
                if (mStaticGroups == null)
                {
                    mStaticGroups = new List<string>();
                    mStaticGroups.Add(mStaticSourceGroup);
                }
                return mStaticGroups;
            }
        }
        //你要添加新的静态组名，添加到这里
        private List<string> mStaticGroups;
        //不会被卸载的资源组名字
        public string mStaticSourceGroup = "StaticSourceGroupNotDestroy";
        /// <summary>
        /// 得到对应的对象
        /// </summary>
        /// <param name="itemName">对象名字</param>
        /// <param name="groupName">对象从哪个对象池中取</param>
        /// <param name="type">对象类型</param>
        /// <param name="isInstantiate">是否生成，但如果是gameobject，一定生成</param>
        /// <returns>返回对应的生成好的对象</returns>
        public Object Spawn(string itemName, EnumLoadGroup group, System.Type type = null, bool isInstantiate = true)
        {
            // The enum name is used as the group key, so the enum and string overloads share the
            // same entries in the store.
            string groupName = group.ToString();
            return Spawn(itemName, groupName, type, isInstantiate);
        }
        /// <summary>
        /// 得到对应的对象
        /// </summary>
        /// <param name="itemName">对象名字</param>
        /// <param name="poolName">对象从哪个对象池中取</param>
        /// <param name="type">对象类型</param>
        /// <param name="isInstantiate">是否生成，但如果是gameobject，一定生成</param>
        /// <returns>返回对应的生成好的对象</returns>
        public Object Spawn(string itemName, string poolName, System.Type type = null, bool isInstantiate = true)
        {
            // A null or empty item name or pool name skips loading and falls through to the error
            // log and a null result.
            if (!string.IsNullOrEmpty(itemName) && !string.IsNullOrEmpty(poolName))
            {
                var obj = Load(itemName, poolName, type);
                if (obj != null)
                {
                    if (isInstantiate)
                    {
                        // When isInstantiate is true the result is a clone cast to GameObject.
                        // CreateCache passes false so that it receives the loaded prefab itself.
                        return Object.Instantiate(obj) as GameObject;
                    }
                    // This is the asset held in the group store, not a clone.
                    return obj;
                }
            }
            Debug.LogError("加载失败：itemName = " + itemName + ", poolName = " + poolName);
            return null;
        }

        public void SpawnAsync(string itemName, EnumLoadGroup group, System.Type type = null, bool isInstantiate = true, System.Action<Object> callBack = null)
        {
            SpawnAsync(itemName, group.ToString(), type, isInstantiate, callBack);
        }
        /// <summary>
        /// 异步得到一个对象
        /// </summary>
        /// <param name="itemName">对象名字</param>
        /// <param name="poolName">从哪个对象池里异步获取</param>
        /// <param name="type">对象类型</param>
        /// <param name="isInstantiate">是否生成，但如果是gameobject，一定生成</param>
        /// <param name="callBack"></param>
        public void SpawnAsync(string itemName, string poolName, System.Type type = null, bool isInstantiate = true, System.Action<Object> callBack = null)
        {
            // Wraps the caller's callback. If callBack is null the load still runs and the asset
            // stays registered in the group, but nothing else happens.
            System.Action<Object> dogetSource = (obj) =>
            {
                if (callBack != null)
                {
                    if (obj != null)
                    {
                        // Texture2D assets are returned as they are even when isInstantiate is
                        // true. Other assets are cloned and cast to GameObject.
                        if (isInstantiate && !(obj is Texture2D))
                        {
                            //如果遇到无法生成，则BUG
                            callBack(Object.Instantiate(obj) as GameObject);
                        }
                        else
                        {
                            callBack(obj);
                        }
                    }
                    else
                    {
                        // A failed load still reports back, passing null, so callers waiting on
                        // the callback are released.
                        Debug.LogError("加载失败:" + itemName);
                        callBack(null);
                    }
                }
            };

            // Loading stops without calling back when the name is missing from the resource table,
            // so in that case callBack is never invoked.
            LoadAsync(itemName, poolName, type, dogetSource);
        }
        #endregion

        #region 缓存机制

        /// <summary>
        /// 生成特定的预置实例到缓存中
        /// 生成特定的预置实例到缓存中
        /// </summary>
        /// <param name="resname">物体名称</param>
        /// <param name="groupname">对象组名</param>
        /// <param name="num">生成数量</param>
        public void CreateCache(string resname, EnumPoolGroupName groupname, int num)
        {
            string group = groupname.ToString();
            // Loads the prefab without cloning it. Only the prefab and the count go to
            // PoolGameObjectManager, under the same group string.
            GameObject obj = Spawn(resname, group, typeof(GameObject), false) as GameObject;
            if (obj != null)
            {
                PoolGameObjectManager.Instance.CreateCache(group, resname, obj, num);
            }
        }

        /// <summary>
        /// 生成特定的预置实例到缓存中(异步)
        /// </summary>
        /// <param name="resname">物体名称</param>
        /// <param name="groupname">对象组名</param>
        /// <param name="num">生成数量</param>
        public void CreateCache(string resname, EnumPoolGroupName groupname, int num, System.Action callback)
        {
            string group = groupname.ToString();
            // The callback is invoked after the async load whether or not a prefab came back, as
            // long as Loading reaches its callback.
            SpawnAsync(resname, group, typeof(GameObject), false, (o) =>
                       {
                           if (o != null)
                           {
                               PoolGameObjectManager.Instance.CreateCache(group, resname, o as GameObject, num);
                           }
                           if (callback != null)
                           {
                               callback();
                           }
                       });
        }
        /// <summary>
        /// 在一个已经缓存的特定实例，返回
        /// </summary>
        /// <param name="resname">物体名称</param>
        /// <param name="groupname">对象组名</param>
        /// <returns></returns>
        public GameObject GetCache(string resname, EnumPoolGroupName groupname)
        {
            string group = groupname.ToString();
            // Tries the pool first. On a miss it loads synchronously and caches one instance, then
            // asks the pool again. For example, if the pool is empty, CreateCache runs with num 1
            // and the second GetObj returns that new instance.
            GameObject obj = PoolGameObjectManager.Instance.GetObj(group, resname);
            if (obj == null)
            {
                CreateCache(resname, groupname, 1);
                obj = PoolGameObjectManager.Instance.GetObj(group, resname);
            }
            return obj;
        }

        /// <summary>
        /// 在一个已经缓存的预置实例，返回(异步)
        /// </summary>
        /// <param name="resname">物体名称</param>
        /// <param name="groupname">对象组名</param>
        /// <returns></returns>
        public void GetCache(string resname, EnumPoolGroupName groupName, System.Action<GameObject> callback)
        {
            // The synchronous GetCache already performs a blocking load on a miss, so the async
            // CreateCache branch runs only if the result is still null after that.
            GameObject obj = GetCache(resname, groupName);
            if (obj != null)
            {
                if (callback != null)
                {
                    callback(obj);
                }
            }
            else
            {
                CreateCache(resname, groupName, 1, () =>
                {
                    obj = GetCache(resname, groupName);
                    if (callback != null)
                    {
                        callback(obj);
                    }
                });
            }
        }

        /// <summary>
        /// 重置缓冲池中缓存的物体到默认状态
        /// 比如放到池中时，默认的父物体，坐标和旋转。
        /// 有时候，如动画结束，删除此物体时，首先应该重置它，是它符合下次使用的标准
        /// </summary>
        /// <param name="obj">要重置的物体</param>
        public void ResetCache(GameObject obj)
        {
            // Does nothing when PoolGameObjectManager has no instance, for example during
            // shutdown.
            if (PoolGameObjectManager.Instance != null)
            {
                PoolGameObjectManager.Instance.ResetCache(obj);
            }
        }

        /// <summary>
        /// 释放一个特定对象组的全部缓存对象
        /// </summary>
        /// <param name="groupname">对象组名称</param>
        public void DestroyCache(EnumPoolGroupName groupname)
        {
            // Only pooled instances of the group are released here. Loaded assets and bundles stay
            // in the store until UnLoadGroup runs.
            string group = groupname.ToString();
            if (PoolGameObjectManager.Instance != null)
            {
                PoolGameObjectManager.Instance.DestroyCache(group);
            }
        }

        public void DestroyAll()
        {
            if (PoolGameObjectManager.Instance != null)
            {
                PoolGameObjectManager.Instance.DestroyAllCache();
            }
        }
        /// <summary>
        /// 释放缓存对象组 (Unity对象 + 非Unity 对象 )
        /// </summary>
        public void DestroyCacheAndPool(EnumPoolGroupName groupname)
        {
            // Pooled instances are released first, then the group's loaded assets and bundles.
            DestroyCache(groupname);
            UnLoadGroup(groupname.ToString());
        }
        public void DestroyAllCacheAndPool()
        {
            // Clears every pooled group, then unloads every load group except those in
            // StaticGroups.
            DestroyAll();
            UnloadAllGroup();
        }
        /// <summary>
        /// 销毁某一对象组  只释放非Unity 对象
        /// </summary>
        /// <param name="poolName">对象组名字</param>
        public void DestroyPool(string poolName)
        {
            // Releases only the loaded assets and bundles recorded under this group name. Pooled
            // instances are left alone.
            UnLoadGroup(poolName);
        }
        public void DestroyPool(EnumLoadGroup group)
        {
            DestroyPool(group.ToString());
        }
        /// <summary>
        /// 卸载除指定对象组和静态组以外的所有对象组
        /// </summary>
        /// <param name="poolName"></param>
        public void DestroyPoolExcept(params string[] poolName)
        {
            // Passing an explicit null unloads everything outside StaticGroups. A call with no
            // arguments passes an empty array rather than null, so it takes the other branch and
            // keeps only mStaticSourceGroup.
            if (poolName == null)
            {
                UnloadAllGroup();
            }
            else
            {
                System.Collections.Generic.List<string> list = poolName.ToList();
                list.Add(mStaticSourceGroup);
                // For example, DestroyPoolExcept("UI") keeps the groups "UI" and
                // mStaticSourceGroup and deletes all others.
                mSaveObjs.DeleteGroupExcept(list);
            }
        }
        #endregion

        #region 加载引擎 与 加载摆渡
        /// <summary>
        /// Maps resource names to ResourcesMsg entries that give each resource's name, path and
        /// whether it lives in Resources.
        /// </summary>
        private ResourceContrast mContrast = new ResourceContrast();
        /// <summary>
        /// Store of loaded assets and bundles keyed by path, plus which groups reference each
        /// entry.
        /// </summary>
        private ObjectSave mSaveObjs = new ObjectSave();
        /// <summary>
        /// Shared empty array returned when there are no dependencies or no manifest yet, so
        /// callers can loop without null checks.
        /// </summary>
        private string[] mDefaultDependency = new string[0];
        public override void Clear()
        {
        }
        /// <summary>
        /// Stays null until Init's callback reads it. While it is null, every bundle loads without
        /// its dependencies.
        /// </summary>
        private UnityEngine.AssetBundleManifest manifest;
        public void Init()
        {
            // Runs once the resource table has loaded. LoadReady is dispatched only after the
            // manifest read has been attempted, because until a manifest is read GetDepends returns
            // no dependencies and bundles would load without them.
            mContrast.InitData("public/ns/resource/resources.bytes.unity3d", ()=>
            {
                // Tries once to read the manifest asset, and logs an error if it cannot. This runs
                // synchronously on the calling thread.
                if (manifest == null)
                {
                    // The manifest bundle is opened synchronously from the persistent path built
                    // by Util.GetPersisPathSynchronize.
                    AssetBundle assetBundle = UnityEngine.AssetBundle.LoadFromFile(Util.GetPersisPathSynchronize("server_res/StreamingAssets"));
                    if (assetBundle != null)
                    {
                        manifest = (AssetBundleManifest)assetBundle.LoadAsset("AssetBundleManifest");
                        // Unload(false) frees the bundle but keeps the manifest asset that was
                        // already loaded from it.
                        assetBundle.Unload(false);
                    }
                    if (manifest == null)
                    {
                        Debug.LogError("没有加载到AssetBundleManifest：" + Util.GetPersisPathSynchronize("server_res/StreamingAssets"));
                    }
                }
                // The event is dispatched even when the manifest could not be read, so listeners
                // cannot assume dependencies will be resolved.
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.LoadManager_LoadReady, true));
            }); 
        }

        /// <summary>
        /// Returns the table entry for a resource name, as used by every load path here.
        /// </summary>
        public ResourcesMsg GetMsg(string name)
        {
            return mContrast.GetMsg(name);
        }
        private bool CheckHave(string name)
        {
            if (GetMsg(name) == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        private bool mABLoadInEditor = false;
        /// <summary>
        /// 加载某个资源到内存
        /// </summary>
        /// <param name="resName">资源名字，不是实例化物体名字</param>
        /// <param name="type"></param>
        /// <returns></returns>
        private Object Load(string resName, string group, System.Type type = null)
        {
            Object obj = null;

            // Every load starts with a table lookup. An unknown name is logged and returns null
            // before anything is loaded.
            ResourcesMsg msg = GetMsg(resName);
            if (msg == null)
            {
                Debug.LogError("资源配置表没有该资源" + resName);
                return obj;
            }

            string name = msg.Name;
            string path = msg.Path;
            if (msg.inResources)
            {
                /* 判断是否存在 */
                obj = mSaveObjs.GetSource(group, name, type);
                if (obj == null)
                {
                    if (type == null)
                    {
                        obj = UnityEngine.Resources.Load(path);
                    }
                    else
                    {
                        obj = UnityEngine.Resources.Load(path, type);
                    }
                    // The result is stored under the group, keyed by the Resources path, even if
                    // Resources.Load returned null.
                    mSaveObjs.SaveSource(group, path, obj);
                }
                else
                {
                    // The asset is already stored, so the existing entry is linked to this group
                    // instead of being loaded again.
                    mSaveObjs.AddGroup(group, path);
                }
            }
            else
            {
                // Bundle branch: the dependencies and the bundle are loaded synchronously into the
                // group, then the asset is read from the bundle stored under msg.Path by its
                // resource name.
                LoadSynAction(group, msg);
                obj = mSaveObjs.GetSource(path, resName, type);
            }

            return obj;
        }

        /// <summary>
        /// 加载静态资源 path带.ab
        /// </summary>
        /// <param name="path"></param>
        public void LoadStaticSource(string path)
        {
            // Bundles loaded into mStaticSourceGroup are kept by UnloadAllGroup and
            // DestroyPoolExcept.
            LoadSource(path, mStaticSourceGroup);
        }
        /// <summary>
        /// 加载资源  path带.ab
        /// </summary>
        /// <param name="path"></param>
        public void LoadSource(string path, string group)
        {
            // The path here is a bundle path, not a table name, and its dependencies come straight
            // from the manifest.
            LoadSynAction(group, path);
        }
        /// <summary>
        /// 获取指定路径的资源 path带 .ab
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        public Object SpawnStaticSource(string itemName, string path, System.Type type = null)
        {
            // Reads an asset from the bundle stored under path. The bundle has to be loaded into
            // the store first, for example through LoadStaticSource.
            return mSaveObjs.GetSource(path, itemName, type);
        }

        private void LoadSynAction(string group, string path)
        {
            LoadSynAction(group, GetDepends(path), path);
        }
        /// <summary>
        /// Dependencies are loaded before the main bundle. Each bundle path is loaded only once
        /// across all groups; if it is already stored it is only linked to the requesting group.
        /// </summary>
        private void LoadSynAction(string group, string[] depends, string path)
        {
            if (depends == null)
            {
                depends = mDefaultDependency;
            }

            int len = depends.Length;
            for(int i =0;i<len;i++)
            {
                if (!mSaveObjs.CheckExsit(depends[i]))
                {
                    string newpath = Util.GetPersisPathSynchronize(depends[i]);
                    AssetBundle build = null;
                    try
                    {
                        build = AssetBundle.LoadFromFile(newpath);
                    }
                    catch (System.Exception e)
                    {
                        // An exception from LoadFromFile is logged and a null bundle is stored
                        // under the dependency path.
                        build = null;
                        Debug.LogError(e.ToString());
                    }
                    mSaveObjs.SaveSource(group, depends[i], build);
                }
                else
                {
                    mSaveObjs.AddGroup(group, depends[i]);
                }
            }
            if (!mSaveObjs.CheckExsit(path))
            {
                string newpath = Util.GetPersisPathSynchronize(path);
                AssetBundle build = null;
                try
                {
                    build = AssetBundle.LoadFromFile(newpath);
                }
                catch (System.Exception e)
                {
                    build = null;
                    Debug.LogError(e.ToString());
                }
                // For the main bundle a null result gets an extra log entry naming the resolved
                // file path.
                if (build == null)
                {
                    Debug.LogError("没有加载到ab包：" + newpath);
                }
                mSaveObjs.SaveSource(group, path, build);
            }
            else
            {
                mSaveObjs.AddGroup(group, path);
            }
        }

        /// <summary>
        /// Preloads a table entry's bundle and its dependencies into a group without returning an
        /// asset. Resources entries are skipped because they load on demand.
        /// </summary>
        public void Load(string resName, string group)
        {
            ResourcesMsg msg = GetMsg(resName);
            if (msg == null)
            {
                Debug.LogError("资源配置表没有该资源" + resName);
                return;
            }
            if (!msg.inResources)
            {
                LoadSynAction(group, msg); 
            }
        }
        private void LoadSynAction(string group, ResourcesMsg msg)
        {
            LoadSynAction(group, GetDepends(msg), msg.Path);
        }

        //异步加载的方法
        private void LoadAsync(string resName, string group, System.Type type = null,System.Action<Object> callBack = null)
        {
            // Runs as a coroutine on this MonoBehaviour. If the GameObject is deactivated or
            // destroyed, Unity stops the coroutine and the callback is never invoked.
            StartCoroutine(Loading(resName, group, type, callBack));
        }
        private IEnumerator Loading(string resName, string group, System.Type type = null, System.Action<Object> callBack = null)
        {
            Object obj = null;

            ResourcesMsg msg = GetMsg(resName);
            
            if (msg == null)
            {
                Debug.LogError("资源配置表没有该资源" + resName);
                yield break;
            }

            string name = msg.Name;
            string path = msg.Path;

            // Async Resources branch. When nothing is stored, it yields until the ResourceRequest
            // completes, then stores re.asset under the group keyed by path.
            if (msg.inResources)
            {
                //查看库存里有没有
                obj = mSaveObjs.GetSource(path, name, type);
                if (obj == null)
                {
                    ResourceRequest re = null;
                    if (type == null)
                    {
                        re = UnityEngine.Resources.LoadAsync(msg.Path);
                        yield return re;
                    }
                    else
                    {
                        re = UnityEngine.Resources.LoadAsync(msg.Path, type);
                        yield return re;
                    }
                    obj = re.asset;
                    mSaveObjs.SaveSource(group, path, obj);

                    re = null;
                }
                else
                {
                    mSaveObjs.AddGroup(group, path);
                }
            }
            else
            {
                //从AB包中加载资源

                string[] dependList = GetDepends(msg);
                // Missing dependency bundles are loaded one after another, and each yield waits
                // for its request to finish before the next starts.
                int count = dependList.Length;
                for (int i = 0; i < count; i++)
                {
                    if (!mSaveObjs.CheckExsit(dependList[i]))
                    {
                        AssetBundleCreateRequest assetBundleCreateRequest = null;
                        assetBundleCreateRequest = UnityEngine.AssetBundle.LoadFromFileAsync(Util.GetPersisPathSynchronize(dependList[i]));
                        yield return assetBundleCreateRequest;

                        if (assetBundleCreateRequest == null)
                        {
                            Debug.LogError("没有加载到ab包：" + Util.GetPersisPathSynchronize(dependList[i]));
                        }
                        else
                        {
                            mSaveObjs.SaveSource(group, dependList[i], assetBundleCreateRequest.assetBundle);
                        }
                        assetBundleCreateRequest = null;
                    }
                    else
                    {
                        mSaveObjs.AddGroup(group, dependList[i]);
                    }
                }
                // The main bundle is loaded only after all of its dependencies, as in the
                // synchronous path.
                if (!mSaveObjs.CheckExsit(path))
                {
                    AssetBundleCreateRequest assetBundleCreateRequest = null;
                    assetBundleCreateRequest = UnityEngine.AssetBundle.LoadFromFileAsync(Util.GetPersisPathSynchronize(path));
                    yield return assetBundleCreateRequest;
                    if (assetBundleCreateRequest == null)
                    {
                        Debug.LogError("没有加载到ab包：" + Util.GetPersisPathSynchronize(path));
                    }
                    else
                    {
                        mSaveObjs.SaveSource(group, path, assetBundleCreateRequest.assetBundle);
                    }
                    assetBundleCreateRequest = null;
                }
                else
                {
                    mSaveObjs.AddGroup(group, path);
                }

                // The asset is read by resource name from the bundle stored under msg.Path.
                obj = mSaveObjs.GetSource(path, resName, type);
                dependList = null;
            }

            // A failed load is logged with the table entry and still reported to the callback as
            // null.
            if (obj == null)
            {
                Debug.LogError("加载失败：" + msg.ToString());
            }
            if (callBack != null)
            {
                callBack(obj);
            }
            path = null;
        }
        #endregion

        #region 释放资源
        private void UnLoadGroup(string group)
        {
            // Removes the group from the store. Entries it shares with other groups are handled by
            // ObjectSave.
            mSaveObjs.DeleteGroup(group);
        }
        private void UnloadAllGroup()
        {
            // Deletes every group except those in StaticGroups.
            mSaveObjs.DeleteGroupExcept(StaticGroups);
        }
        #endregion

        #region 依赖项处理
        /// <summary>
        /// Resources entries, null entries and a missing manifest all give the empty default. For a
        /// bundle path, GetAllDependencies returns both its direct and indirect dependencies.
        /// </summary>
        private string[] GetDepends(ResourcesMsg msg)
        {
            if (msg != null && !msg.inResources)
            {
                if (manifest != null)
                {
                    return manifest.GetAllDependencies(msg.Path);
                }
            }
            return mDefaultDependency;
        }
        /// <summary>
        /// Same as the overload above, but for a raw bundle path. A null or empty path gives the
        /// empty default.
        /// </summary>
        private string[] GetDepends(string path)
        {
            if (!string.IsNullOrEmpty(path) && manifest != null)
            {
                return manifest.GetAllDependencies(path);
            }
            return mDefaultDependency;
        }

        #endregion


    }

}
