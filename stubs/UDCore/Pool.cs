// Stand-in for the framework's caches (UDCore.UD.Unity.Load.Pool): ObjectSave holds loaded bundles and
// assets by path, with the groups that use them; PoolGameObjectManager keeps spare instances of prefabs.
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace UDCore.UD.Unity.Load.Pool
{
    public class ObjectSave
    {
        private readonly Dictionary<string, Object> mSources = new Dictionary<string, Object>();
        private readonly Dictionary<string, HashSet<string>> mGroups = new Dictionary<string, HashSet<string>>();

        // The asset 'name' from the bundle saved under 'path', or the asset saved under 'path' itself.
        public Object GetSource(string path, string name, Type type)
        {
            Object source;
            if (path == null || !mSources.TryGetValue(path, out source) || source == null)
            {
                return null;
            }
            if (source is AssetBundle bundle)
            {
                return bundle.LoadAsset(name, type ?? typeof(Object));
            }
            return type == null || type.IsInstanceOfType(source) ? source : null;
        }

        public void SaveSource(string group, string path, Object source)
        {
            mSources[path] = source;
            AddGroup(group, path);
        }

        public void AddGroup(string group, string path)
        {
            HashSet<string> paths;
            if (!mGroups.TryGetValue(group, out paths))
            {
                paths = new HashSet<string>();
                mGroups[group] = paths;
            }
            paths.Add(path);
        }

        public bool CheckExsit(string path)
        {
            return mSources.ContainsKey(path);
        }

        // Forgets the group (none when null); what no other group holds is unloaded.
        public void DeleteGroup(string group)
        {
            HashSet<string> paths;
            if (group == null || !mGroups.TryGetValue(group, out paths))
            {
                return;
            }
            mGroups.Remove(group);
            foreach (string path in paths)
            {
                bool held = false;
                foreach (HashSet<string> other in mGroups.Values)
                {
                    held |= other.Contains(path);
                }
                Object source;
                if (!held && mSources.TryGetValue(path, out source))
                {
                    mSources.Remove(path);
                    if (source is AssetBundle bundle && bundle != null)
                    {
                        bundle.Unload(false);
                    }
                }
            }
        }

        public void DeleteGroupExcept(List<string> keep)
        {
            foreach (string group in new List<string>(mGroups.Keys))
            {
                if (!keep.Contains(group))
                {
                    DeleteGroup(group);
                }
            }
        }
    }

    public class PoolGameObjectManager
    {
        private static PoolGameObjectManager s_Instance;
        private readonly Dictionary<string, GameObject> mPrefabs = new Dictionary<string, GameObject>();
        private readonly Dictionary<string, List<GameObject>> mFree = new Dictionary<string, List<GameObject>>();
        private readonly Dictionary<GameObject, string> mKeys = new Dictionary<GameObject, string>();
        private Transform mRoot;

        public static PoolGameObjectManager Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new PoolGameObjectManager();
                }
                return s_Instance;
            }
        }

        private Transform Root
        {
            get
            {
                if (mRoot == null)
                {
                    GameObject go = new GameObject("PoolGameObjectManager");
                    Object.DontDestroyOnLoad(go);
                    mRoot = go.transform;
                }
                return mRoot;
            }
        }

        private static string Key(string group, string resname)
        {
            return group + "/" + resname;
        }

        // Makes num spare instances of prefab, kept inactive under the pool.
        public void CreateCache(string group, string resname, GameObject prefab, int num)
        {
            string key = Key(group, resname);
            mPrefabs[key] = prefab;
            for (int i = 0; i < num; i++)
            {
                GameObject obj = Object.Instantiate(prefab, Root);
                obj.SetActive(false);
                mKeys[obj] = key;
                Free(key).Add(obj);
            }
        }

        private List<GameObject> Free(string key)
        {
            List<GameObject> free;
            if (!mFree.TryGetValue(key, out free))
            {
                free = new List<GameObject>();
                mFree[key] = free;
            }
            return free;
        }

        // A spare instance, active; a new one when all are taken; null when nothing is cached.
        public GameObject GetObj(string group, string resname)
        {
            string key = Key(group, resname);
            List<GameObject> free = Free(key);
            free.RemoveAll(o => o == null);
            GameObject obj;
            if (free.Count > 0)
            {
                obj = free[0];
                free.RemoveAt(0);
            }
            else
            {
                GameObject prefab;
                if (!mPrefabs.TryGetValue(key, out prefab) || prefab == null)
                {
                    return null;
                }
                obj = Object.Instantiate(prefab, Root);
                mKeys[obj] = key;
            }
            obj.SetActive(true);
            return obj;
        }

        // Puts an instance back: inactive, under the pool, at its default place.
        public void ResetCache(GameObject obj)
        {
            string key;
            if (obj == null || !mKeys.TryGetValue(obj, out key))
            {
                return;
            }
            obj.SetActive(false);
            obj.transform.SetParent(Root, false);
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localRotation = Quaternion.identity;
            obj.transform.localScale = Vector3.one;
            if (!Free(key).Contains(obj))
            {
                Free(key).Add(obj);
            }
        }

        public void DestroyCache(string group)
        {
            string prefix = group + "/";
            foreach (KeyValuePair<GameObject, string> item in new List<KeyValuePair<GameObject, string>>(mKeys))
            {
                if (item.Value.StartsWith(prefix, StringComparison.Ordinal))
                {
                    mKeys.Remove(item.Key);
                    Object.Destroy(item.Key);
                }
            }
            foreach (string key in new List<string>(mFree.Keys))
            {
                if (key.StartsWith(prefix, StringComparison.Ordinal))
                {
                    mFree.Remove(key);
                    mPrefabs.Remove(key);
                }
            }
        }

        public void DestroyAllCache()
        {
            foreach (GameObject obj in mKeys.Keys)
            {
                Object.Destroy(obj);
            }
            mKeys.Clear();
            mFree.Clear();
            mPrefabs.Clear();
        }
    }
}
