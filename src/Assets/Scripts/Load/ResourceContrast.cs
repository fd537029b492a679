/*
 * Holds a resource lookup table that is filled asynchronously from an asset bundle and answers
 * lookups by resource name. InitData queues a bundle download on the shared WebRequestPool. Its
 * callback reads the TextAsset named "resources", parses it into mDic through Load, and only then
 * invokes endAction, so callers should wait for endAction before relying on GetMsg.
 */
using System;
using UDCore.UD.Unity.Data;
using UDCore.UD.Unity.Load.WWW;
using UDCore.UD.Unity.Path;
using UnityEngine;

namespace Assets.Scripts.Load {
    /// <summary>
    /// 资源映射表
    /// </summary>
    public class ResourceContrast {
        /// <summary>
        /// 映射
        /// </summary>
        private ResourcesMsgList mDic = new ResourcesMsgList();

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="Unity3dName"></param>
        public void InitData(string Unity3dName, Action endAction) {
            var task = new WWWRequestDataAssetBundle();
            task.Url = GamePath.GetPersistentPathASyn(Unity3dName);
            // Runs after the bundle arrives; endAction may be null, in which case the table is
            // still loaded.
            task.CallBack = (bundle) => {
                Load(bundle.DownloadData.LoadAsset<TextAsset>("resources"));
                if (endAction != null) {
                    endAction();
                }
            };
            UDCore.UD.Unity.TSingleBehaviour<WebRequestPool>.Instance.AddAssetBundleTask(task);
        }

        /// <summary>
        /// 解析映射数据
        /// </summary>
        /// <param name="data"></param>
        private void Load(TextAsset data) {
            mDic.InitData(data.bytes);
        }

        /// <summary>
        /// 获取关卡美术资源名
        /// </summary>
        /// <param name="resourceName"></param>
        /// <returns></returns>
        public ResourcesMsg GetMsg(string resourceName) {
            return mDic.GetMsg(resourceName);
        }
    }
}
