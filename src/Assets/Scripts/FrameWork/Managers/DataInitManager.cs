/*
 * Downloads the asset bundle found at the persistent path for bundlePath through WebRequestPool.
 * For each TextAsset in it, the code finds the type whose name Type.GetType resolves from the
 * asset's name and invokes that type's public static Load(byte[]) with the asset's bytes. done
 * runs exactly once, after either success or failure, so a caller waiting on it is never left
 * hanging.
 */
using System;
using System.Reflection;
using UDCore.UD.Unity;
using UDCore.UD.Unity.Load.WWW;
using UDCore.UD.Unity.Path;
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers
{
    /// <summary>
    /// Loads the config tables: each TextAsset of the bundle is the table of the class named after
    /// it (Class_language ...), handed to that class's static Load.
    /// </summary>
    public static class DataInitManager
    {
        public static void Load(string bundlePath, Action done)
        {
            WWWRequestDataAssetBundle task = new WWWRequestDataAssetBundle();
            task.Url = GamePath.GetPersistentPathASyn(bundlePath);
            task.CallBack = (bundle) =>
            {
                if (bundle.IsSuccess)
                {
                    foreach (TextAsset table in bundle.DownloadData.LoadAllAssets<TextAsset>())
                    {
                        // Type.GetType with no assembly qualifier searches only the calling
                        // assembly and mscorlib. Assets whose name does not resolve there, or
                        // whose type has no Load(byte[]), are logged and skipped; they do not stop
                        // the remaining tables.
                        Type type = Type.GetType(table.name);
                        MethodInfo load = type == null ? null : type.GetMethod("Load", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(byte[]) }, null);
                        if (load == null)
                        {
                            Debug.LogError("No config table class for " + table.name);
                            continue;
                        }
                        load.Invoke(null, new object[] { table.bytes });
                    }
                    // Unload(false) frees the bundle itself but keeps the TextAssets already
                    // loaded from it.
                    bundle.DownloadData.Unload(false);
                }
                else
                {
                    Debug.LogError("Config tables not loaded: " + bundle.Url);
                }
                done();
            };
            TSingleBehaviour<WebRequestPool>.Instance.AddAssetBundleTask(task);
        }
    }
}
