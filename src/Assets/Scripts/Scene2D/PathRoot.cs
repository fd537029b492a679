/*
 * Loads the scene's path objects from an asset bundle and keeps registries of path names and
 * scene-object events for the 2D scene. ReloadPaths clears the children and requests the bundle
 * for the current scene name. When the bundle arrives, each GameObject in it is instantiated under
 * this root, and only then is the player initialised. The Rigist methods record path names by
 * role, queued SceneObjBase instances receive event ids during Update, and CleanPathData resets
 * the registries.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using System;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UDCore.UD.Unity.Load.WWW;
using UDCore.UD.Unity.Path;
using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// 2d场景路径根节点管理
    /// </summary>
	public class PathRoot : MonoBehaviour
	{
		public int Index;											//类型(第几个节点)

		void Start()
		{
        }

        /// <summary>
        /// 路径拖拽重置
        /// </summary>
        public void ReloadPaths()
        {
            UtilS2D.ClearChild(this.transform);
            LoadPathRuntime(TSingleBehaviour<GameDataManager>.Instance.currentSceneName);
        }
        /// <summary>
        /// 加载路径
        /// </summary>
		private void LoadPathEditor(string lev)
        {
        }
        /// <summary>
        /// 加载路径
        /// </summary>
		private void LoadPathRuntime(string lev)
        {
            // This is a relative bundle path built from the scene name; GamePath turns it into the
            // full URL.
            string path = "public/ns/scenes/" + lev + "/paths.unity3d";
            WWWRequestDataAssetBundle webRequestData = new WWWRequestDataAssetBundle();
            webRequestData.Url = GamePath.GetPersistentPathASyn(path);
            // Unload(false) releases the bundle but keeps the instantiated objects. The player is
            // initialised only after the paths exist.
            webRequestData.CallBack = delegate (WWWResultDataAssetBundle bundle) {
                var ab = bundle.DownloadData;
                var loader = ab.LoadAllAssets<GameObject>();
                foreach (var go in loader)
                {
                    GameObject.Instantiate(go, this.transform, false);
                }
                ab.Unload(false);
                SceneRoot.instance.InitPlayer();
            };
            TSingleBehaviour<WebRequestPool>.Instance.AddAssetBundleTask(webRequestData);
        }



        
        /// <summary>
        /// Maps each event id to the latest SceneObjBase registered under it.
        /// </summary>
        public Dictionary<string, SceneObjBase> objEventDic = new Dictionary<string, SceneObjBase>();

        /// <summary>
        /// Ids that can still be handed out; GetCanUseObj returns the first of them.
        /// </summary>
        private List<string> canUseObjs = new List<string>();//可用的事件列表
        /// <summary>
        /// Every id ever registered. It keeps an id from being added to canUseObjs a second time
        /// when it is registered again.
        /// </summary>
        private List<string> allUseObjs = new List<string>();//所有的事件列表
        private List<string> useingObjs = new List<string>();//使用过的事件列表
        private Queue<SceneObjBase> queueSOB = new Queue<SceneObjBase>();

        public List<string> inShopPaths = new List<string>();
        public List<string> SLG_BirthPath = new List<string>();
        public List<string> outShopPaths = new List<string>();
        public List<string> NoBuyOutPaths = new List<string>();
        public string LineUpPathName = "";
        public string AmyBirthPath = "";

        public Queue<int> LineUpPlayers = new Queue<int>();

        public void RigistLineUpPath(Scene2DPathBase tmpPath)
        {
            // Only the first path's name is used for the line-up.
            LineUpPathName = tmpPath.paths[0].pathName;
        }
        public void RigistOutShopPath(Scene2DPathBase tmpPath)
        {
            foreach (iTweenPath mPath in tmpPath.paths)
            {
                outShopPaths.Add(mPath.pathName);
            }
        }
        public void RigistAmyBirthPath(Scene2DPathBase tmpPath)
        {
            AmyBirthPath = tmpPath.paths[0].pathName;
        }
        public void RigistSLG_BirthPath(Scene2DPathBase tmpPath)
        {
            foreach (iTweenPath mPath in tmpPath.paths)
            {
                SLG_BirthPath.Add(mPath.pathName);
            }
        }
        public void RigistInShopPath(Scene2DPathBase tmpPath)
        {
            foreach (iTweenPath mPath in tmpPath.paths)
            {
                inShopPaths.Add(mPath.pathName);
            }
        }
        public void RigistNoBuyOutPath(Scene2DPathBase tmpPath)
        {
            foreach (iTweenPath mPath in tmpPath.paths)
            {
                NoBuyOutPaths.Add(mPath.pathName);
            }
        }

        public void RigistEvent(SceneObjBase tmpOb)
        {
            // The event id is assigned later, when Update drains this queue.
            queueSOB.Enqueue(tmpOb);
        }
        public void RemoveEvent(SceneObjBase tmpOb)
        {
        }

        public void RemovCanUseObj(string id)
        {
            canUseObjs.Remove(id);
        }
        public void ReAddCanUseObj(string id)
        {
            canUseObjs.Add(id);
        }
        /// <summary>
        /// Returns the first available id without removing it; the id stays available until
        /// RemovCanUseObj removes it. Returns null when none are left.
        /// </summary>
        public string GetCanUseObj()
        {
            if (canUseObjs.Count > 0)
            {
                return canUseObjs[0];
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// 进队列事件
        /// </summary>
        private void ProcessQueueSOB()
        {
            while (queueSOB.Count > 0)
            {
                SceneObjBase tmpSOB = queueSOB.Dequeue();
                // With skin group 3 and an object named "door", the id is "3_door", so every skin
                // in a group shares one id. With skin group 0 and a group named "shopA", the id is
                // "shopA_door".
                int tmpSt = Class_scene_objs_1.Data[tmpSOB.objGroup.id].SkinGroup;
                string tmpId = "";
                if (tmpSt == 0)
                {
                    tmpId= tmpSOB.objGroup.name;
                }
                else {
                    tmpId = tmpSt.ToString();
                }
                string tmpEventID =  tmpId + "_" + tmpSOB.name;
                Debug.Log("tmpEventID:" + tmpEventID);
                tmpSOB.eventID = tmpEventID;
                // A repeated id replaces the stored instance.
                if (!objEventDic.ContainsKey(tmpEventID))
                {
                    this.objEventDic.Add(tmpEventID, tmpSOB);
                }
                else
                {
                    this.objEventDic[tmpEventID] =tmpSOB;
                }
                // Only ids seen for the first time become usable.
                if (!allUseObjs.Contains(tmpEventID))
                {
                    allUseObjs.Add(tmpEventID);
                    canUseObjs.Add(tmpEventID);
                } 
            }
        }

        /// <summary>
        /// 场景切换时，清路径
        /// </summary>
        public void CleanPathData()
        {
            Debug.Log("清空路径数据");
            this.queueSOB.Clear();
            this.objEventDic.Clear();
            this.inShopPaths.Clear();
            this.outShopPaths.Clear();
            this.allUseObjs.Clear();
            this.canUseObjs.Clear();
            this.LineUpPlayers.Clear();
            this.SLG_BirthPath.Clear();
            this.NoBuyOutPaths.Clear();
            this.LineUpPathName = "";
            this.AmyBirthPath = "";
        }
        public void CleanUseObj()
        {
        }

        void Update()
        {

            // Drains every queued registration once per frame.
            this.ProcessQueueSOB();
        }


    }
}
