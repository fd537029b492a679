/*
 * Builds and maintains the scene objects that sit under this root in the 2D scene. It rebuilds
 * them from the current scene data, adds single objects after a purchase with a camera move and an
 * effect, and manages outline highlighting and an output marker. Every object is spawned from one
 * pool group by the table's SceneObjID, instantiated as a copy under this transform, named after
 * that SceneObjID and initialised through its ObjGroup. ReLoadObjs clears the pool and the
 * children, caches BuildingInfos, and then loads normal objects, buildings and the output object
 * in that order.
 */
using Assets.Scripts.Component;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Scene2DObjData;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Viewer.MainInter;
using LorroVo.Network.Proto;
using System.Collections;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UDCore.UD.Unity.Load.WWW;
using UDCore.UD.Unity.Path;
using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// 2d场景景物根节点管理
    /// </summary>
	public class ObjectRoot : MonoBehaviour
	{
        /// <summary>
        /// Hidden in the inspector; OnValidate sets it to the current child count.
        /// </summary>
        [HideInInspector]
		public int Index;											//类型(第几个节点)
		private string abName="usa_s01_bg";
		/// <summary>
		/// Pool group shared by every spawn here; ReLoadObjs and the purchase coroutine destroy the
		/// whole group at once.
		/// </summary>
		public string poolGroupName = "SceneObjectGroup";

        /// <summary>
        /// Output object created by LoadOutPutObj, then shown or hidden by ShowOutPutObj and
        /// HideOutPutObj.
        /// </summary>
        private GameObject outputGObj;
        /// <summary>
        /// Object whose outlines were last turned on by TryComptOutLineByID; its outlines are
        /// erased before another object is marked.
        /// </summary>
        GameObject LastOutLineGO;
        public ObjectRoot() { }

        /// <summary>
        /// Filled from currentCSI.BuildingInfos in ReLoadObjs; while it is null, LoadNormalObjs and
        /// LoadBuildObjs add nothing.
        /// </summary>
        private Dictionary<int, BuildingInfo> buildInfoData = null;
        /// <summary>
        /// Set only when HideOutPutObj(true) actually hid a visible output object, so a later
        /// HideOutPutObj(false) restores only what it hid.
        /// </summary>
        private bool isHideSuccess = false;
        void Start()
		{
        }

        /// <summary>
        /// The logout listener is added on enable and removed on disable, so logout cancels the
        /// repeating output check only while this component is active.
        /// </summary>
        void OnEnable() {
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_LogOut, EventLogOut);
		}
        void OnDisable() {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_LogOut, EventLogOut);
        }

        void OnGUI()
        {
        }

        void OnValidate() {
			if (this.gameObject.tag != "ObjectRoot") { this.gameObject.tag = "ObjectRoot"; }
			Index= this.transform.childCount;
		}

        #region 资源管理
        /// <summary>
        /// 清除场景渲染相关
        /// </summary>
        public void CleanObjTextureMem()
        {
            // Each hit destroys its whole GameObject. Every component array is collected before
            // its loop starts, so entries under an already destroyed parent compare as null and
            // are skipped.
            foreach (var tmpSR in this.transform.GetComponentsInChildren<SpriteRenderer>())
            {
                if (tmpSR != null) {
                    DestroyImmediate(tmpSR.gameObject);
                }
            }
            foreach (var tmpM in this.transform.GetComponentsInChildren<Animation>())
            {
                if (tmpM != null) {
                    DestroyImmediate(tmpM.gameObject);
                }
            }
            foreach (var tmpMR in this.transform.GetComponentsInChildren<MeshRenderer>())
            {
                if (tmpMR != null)
                {
                    DestroyImmediate(tmpMR.gameObject);
                }
            }
            foreach (var tmpPS in this.transform.GetComponentsInChildren<ParticleSystem>())
            {
                if (tmpPS != null)
                {
                    DestroyImmediate(tmpPS.gameObject);
                }
            }
            // Runs after the destroys so that textures and meshes no longer referenced can be
            // freed.
            Resources.UnloadUnusedAssets();
        }

		public void ReLoadObjs()
		{
            // Teardown comes before loading: the pool group is destroyed, path components are
            // disabled, children are cleared and unused assets are unloaded.
            TSingleBehaviour<PoolManager>.Instance.DestroyPool(poolGroupName);
            foreach (var path in this.transform.GetComponentsInChildren<iTweenPath>())
            {
                path.enabled = false;
            }
            UtilS2D.ClearChild(this.transform);
            Resources.UnloadUnusedAssets();
            // Must be assigned before the loaders below, because LoadNormalObjs and LoadBuildObjs
            // both read it.
            buildInfoData = TSingleBehaviour<GameDataManager>.Instance.currentCSI.BuildingInfos;
            LoadNormalObjs();
            LoadBuildObjs();
            LoadOutPutObj();
            // The camera is reinitialised only after all objects exist.
            Scenen2DCamera.Instance.ReInitCamera();
        }

        //初始加载非建筑物件
        public void LoadNormalObjs()
        {
            // Only entries of the current scene level that also have building info are added. A
            // non-zero skinId replaces the id: id 101 with skinId 0 spawns 101, and with skinId
            // 205 it spawns 205.
            if (TSingleBehaviour<GameDataManager>.Instance.currentOADataS2D.normalObjs == null) {
                return;
            }
            if (!TSingleBehaviour<GameDataManager>.Instance.currentOADataS2D.normalObjs.ContainsKey(TSingleBehaviour<GameDataManager>.Instance.currentSceneLev)) {
                return;
            }
            if (buildInfoData == null) {
                return;
            }
            foreach (var tmpData in TSingleBehaviour<GameDataManager>.Instance.currentOADataS2D.normalObjs[TSingleBehaviour<GameDataManager>.Instance.currentSceneLev])
            {
                if (buildInfoData.ContainsKey(tmpData.id))
                {
                    if (buildInfoData[tmpData.id].skinId==0)
                    {
                        AddPrefabToObjectRoot(tmpData.id, true);
                    }
                    else
                    {
                        AddPrefabToObjectRoot(buildInfoData[tmpData.id].skinId, true);
                    }
                }
            }
        }
        //初始加载建筑物件
        public void LoadBuildObjs()
        {
            if (buildInfoData == null)
            {
                return;
            }
            foreach (KeyValuePair<int, BuildingInfo> kv in buildInfoData)
            {
                // Only keys present in the table with ObjType 1 are taken. The spawned id is the
                // info's tid, or its skinId when that is non-zero, not the dictionary key.
                if (Class_scene_objs_1.Data.ContainsKey(kv.Key)&& Class_scene_objs_1.Data[kv.Key].ObjType == 1)
                {
                    if (kv.Value.skinId==0)
                    {
                        AddPrefabToObjectRoot(kv.Value.tid, true);
                    }
                    else {
                        AddPrefabToObjectRoot(kv.Value.skinId, true);
                    }
                }
            }
        }
        //初始输出
        public void LoadOutPutObj() {
            if (TSingleBehaviour<GameDataManager>.Instance.currentOADataS2D.outputObj == null) { return; }
            outputGObj=AddPrefabToObjectRoot(TSingleBehaviour<GameDataManager>.Instance.currentOADataS2D.outputObj.id, true);
            if (outputGObj != null)
            {
                // CheckOutPut is scheduled once after 1 s and then every 6 s, and the output
                // object starts hidden.
                InvokeRepeating("CheckOutPut",1f, 6f);
                outputGObj.SetActive(false);
            }
        }

        void EventLogOut(CoreEvent<bool> e)
        {
            CancelInvoke("CheckOutPut");
        }

		public void DestoryObjOnScene(string name)
		{
            // Objects are named after their SceneObjID, so that name finds them here. Destroy
            // takes effect at the end of the frame.
            Transform tmpT = this.transform.Find(name);
            GameObject gObj = tmpT != null ? tmpT.gameObject : null;
            if (gObj != null)
            {
                Destroy(gObj);
            }
		}

        /// <summary>
        /// Returns null for ids missing from Class_scene_objs_1. The pooled object is copied under
        /// this root rather than used directly. The prefab must carry an ObjGroup.
        /// </summary>
        public GameObject AddPrefabToObjectRoot(int _id,bool isRigist=true)
        {
            // Also returns null, after logging the id, when the pool cannot spawn the asset.
            if (!Class_scene_objs_1.Data.ContainsKey(_id))
            {
                return null;
            }
            string tmpAbName = Class_scene_objs_1.Data[_id].SceneObjID;
            GameObject gObj = TSingleBehaviour<PoolManager>.Instance.Spawn(tmpAbName, poolGroupName, typeof(GameObject)) as GameObject;
            if (gObj == null) {
                Debug.LogError("null----id:" + _id);
                return null;
            }
            GameObject tmpOb = GameObject.Instantiate(gObj, this.transform, false);
            // Init receives false as its second argument here, while the purchase coroutine passes
            // true.
            tmpOb.GetComponent<ObjGroup>().Init(_id,false,isRigist);
            // The name is set to SceneObjID so that lookups by name, such as DestoryObjOnScene,
            // TryMoveCameraToObjByID and TryComptOutLineByID, can find this copy.
            tmpOb.name = tmpAbName;
            Debug.Log("加入物件：" + tmpAbName);
            return tmpOb;
        }

        public void ServingPrefabToObjectRoot(int _id) {
            // The coroutine runs on this component and stops if its GameObject is deactivated
            // partway through.
            this.StartCoroutine(StartServingPrefabToObjectRoot(_id));
        }
        /// <summary>
        /// Timeline: the camera pans for 0.5 s, the effect event fires at 0.6 s, the copy is
        /// created at 1.2 s and the UI switches at 2.2 s.
        /// </summary>
        IEnumerator StartServingPrefabToObjectRoot(int _id) {
            #region 找镜头
            if (!Class_scene_objs_1.Data.ContainsKey(_id))
            {
                Debug.LogError("表里没有此id:" + _id);
                yield break;
            }
            string tmpAbName = Class_scene_objs_1.Data[_id].SceneObjID;
            GameObject tmpGObj = TSingleBehaviour<PoolManager>.Instance.Spawn(tmpAbName, poolGroupName, typeof(GameObject)) as GameObject;
            if (tmpGObj == null)
            {
                Debug.LogError("null----id:" + _id);
                yield break;
            }

            if (CameraController.instance != null)
            {
                // The camera target is the pooled source's SetLayer position, read before any copy
                // exists.
                SetLayer sl = tmpGObj.GetComponentInChildren<SetLayer>();
                if (sl != null)
                {
                    CameraController.instance.MoveYTo(sl.transform.position.y, 0.5f);
                    CameraController.instance.MoveXTo(sl.transform.position.x, 0.5f);
                }
            }
            #endregion

            yield return new WaitForSeconds(0.6f);
            #region 回到原位播特效
            SetLayer sl1 = tmpGObj.GetComponentInChildren<SetLayer>();
            if (sl1 != null && CameraController.instance != null) {
                // Sends the effect position as an offset from the camera, that is the world
                // position minus the camera position.
                EventMgr.Instance.DispatchEvent(new CoreEvent<Vector3>(EnumEventType.S2DBuyObjFx, sl1.transform.position - CameraController.instance.transform.position));
            }
            #endregion

            yield return new WaitForSeconds(0.6f);
            #region 创建建筑物
            GameObject tmpOb = GameObject.Instantiate(tmpGObj, this.transform, false);
            tmpOb.GetComponent<ObjGroup>().Init(_id, true, true);
            tmpOb.name = tmpAbName;
            #endregion

            #region 销毁池
            // The source tmpGObj is no longer used past this point, so the whole pool group and
            // the unused assets are released.
            TSingleBehaviour<PoolManager>.Instance.DestroyPool(poolGroupName);
            Resources.UnloadUnusedAssets();
            #endregion

            yield return new WaitForSeconds(1f);

            #region 是否需要换皮处理
            // A non-zero SkinGroup opens the skin choice without the checks that DelUI applies.
            // Otherwise the build panel closes, the shop fades back in and refreshes, and the
            // upgrade tip and LevUp events are raised.
            if (Class_scene_objs_1.Data[_id].SkinGroup != 0)
            {
                UIManager.Instance.DelUIDontCheck(PanelViewName.Scene2DBuildPanel);
                UIManager.Instance.DelUIDontCheck(PanelViewName.ShopInterFace);
                ShowChoiseSkinePanel(_id);
            }
            else {
                UIManager.Instance.DelUI(PanelViewName.Scene2DBuildPanel);
                (UIManager.Instance.GetUI(PanelViewName.ShopInterFace) as ShopInterFace).FadeIn();
                (UIManager.Instance.GetUI(PanelViewName.ShopInterFace) as ShopInterFace).ReShowShopInfor();
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointUpBuild,true));
                EventMgr.Instance.DispatchEvent(new CoreEvent<int>(EnumEventType.LevUp, 0));
            }
            #endregion
        }

        void ShowChoiseSkinePanel(int id) {
            // Stores the id for the skin shop, outlines the object and pans to it through
            // SceneRoot's objectRoot, then turns on the camera outline effect before showing the
            // panel.
            TSingleBehaviour<GameDataManager>.Instance.GetDataShop.choisedChangeSkinObjID = id;
            SceneRoot.instance.objectRoot.TryComptOutLineByID(id);
            SceneRoot.instance.objectRoot.TryMoveCameraToObjByID(id);
            Scenen2DCamera.Instance.isOutLineEffect = true;
            UIManager.Instance.ShowUI(PanelViewName.ShopChangeSkin);
        }
        public void TryMoveCameraToObjByID(int _id)
        {
            string tmpAbName = Class_scene_objs_1.Data[_id].SceneObjID;
            Debug.Log(tmpAbName);
            // Finds only a copy that was already named after its SceneObjID; if none is found, the
            // camera stays where it is.
            Transform tmpT = this.transform.Find(tmpAbName);
            if (tmpT != null && CameraController.instance != null)
            {
                SetLayer sl = tmpT.GetComponentInChildren<SetLayer>();
                if (sl != null)
                {
                    CameraController.instance.MoveYTo(sl.transform.position.y, 0.5f);
                    CameraController.instance.MoveXTo(sl.transform.position.x, 0.5f);
                }
            }
        }

        public void TryComptOutLineByID(int _id)
        {
            // Clearing the previous object first keeps at most one object outlined at a time.
            if (LastOutLineGO!=null)
            {
                foreach (var Outline in LastOutLineGO.GetComponentsInChildren<cakeslice.Outline>())
                {
                    Outline.eraseRenderer=true;
                }
            }
           
            string tmpAbName = Class_scene_objs_1.Data[_id].SceneObjID;
            Transform tmpT = this.transform.Find(tmpAbName);
            if (tmpT != null )
            {
                LastOutLineGO = tmpT.gameObject;
                // Each sprite gets an Outline component once; later calls reuse it by clearing
                // eraseRenderer.
                foreach (var tmpSR in tmpT.GetComponentsInChildren<SpriteRenderer>())
                {
                    cakeslice.Outline outline = tmpSR.GetComponent<cakeslice.Outline>();
                    if (outline != null) {
                        outline.eraseRenderer = false;
                    }
                    else {
                        var tmpGoobj=tmpSR.gameObject;
                        tmpGoobj.AddComponent<cakeslice.Outline>();
                    }
                }
            }
        }

        //检查输出物品
        void CheckOutPut()
        {
        }
        //显示异常输出
        public void ShowOutPutObj() {
            if (outputGObj != null) { outputGObj.SetActive(true); }
        }
        //隐藏异常输出
        public void HideOutPutObj(bool isHide) {
            if (outputGObj == null) { return; }
            // Example: a visible object is hidden by HideOutPutObj(true), which sets the flag;
            // HideOutPutObj(false) then shows it again and clears the flag. If the object was
            // already hidden, HideOutPutObj(false) leaves it hidden.
            if (isHide)
            {
                if (outputGObj.activeSelf==true) { isHideSuccess = true; }
                outputGObj.SetActive(false);
            }
            else {
                if (isHideSuccess==true) {
                    isHideSuccess = false;
                    outputGObj.SetActive(true);
                }
            }
        }

        #endregion

        #region 事件管理

        void Update()
        {
            
        }

        #endregion
    }
}
