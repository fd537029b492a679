/*
 * Coordinates setup and teardown of a 2D scene, delegating to the ObjectRoot, TriggerRoot,
 * PlayerRoot and PathRoot references set on the component. InitScene trims the UI and clears order
 * guests, the camera, the machine, players and paths, then reloads triggers and scene objects. The
 * trigger load callback is what reloads the paths. InitPlayer is a separate step: it spawns the
 * main player after a delay and then fires ET_SCENEINITEND. StartShowAllOBj previews the buildings
 * not yet built up to the shop's level, and CloseShowAllObj removes them. Update forwards left
 * mouse presses to the ObjGroup that owns the clicked scene object.
 */
using Assets.Scripts.Component;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Network.UserData;
using Assets.Scripts.Scene2DObjData;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Viewer.MainInter;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


namespace Assets.Scripts.Scene2D
{
    public class SceneRoot : MonoBehaviour
    {
        private static SceneRoot _instance;

        /// <summary>
        /// Lazily resolves the instance from a GameObject named "SceneRoot" and caches it. It
        /// returns null if no such object carries a SceneRoot component.
        /// </summary>
        public static SceneRoot instance
        {
            get
            {
                if (_instance == null)
                {
                    GameObject obj = GameObject.Find("SceneRoot");
                    if (obj != null)
                    {
                        _instance = obj.GetComponent<SceneRoot>();
                    }
                }
                return _instance;
            }
        }

        private PlayerMachineHandle _PlayerMachineHandle;
        /// <summary>
        /// Created on first access, so reading this property adds the component; the CloseMachine
        /// calls in Clear2DScene and InitScene therefore create one if none exists.
        /// </summary>
        public PlayerMachineHandle PlayerMachineHandle
        {
            get
            {
                if (_PlayerMachineHandle == null)
                {
                    _PlayerMachineHandle = gameObject.AddComponent<PlayerMachineHandle>();
                }
                return _PlayerMachineHandle;
            }
        }

        private OrderGuestHandle _OrderGuestHandle;
        /// <summary>
        /// Created lazily in the same way. Clear2DScene and InitScene destroy the component, and
        /// the next access, such as the one in InitPlayerStep, adds a fresh one.
        /// </summary>
        public OrderGuestHandle OrderGuestHandle
        {
            get
            {
                if (_OrderGuestHandle == null)
                {
                    _OrderGuestHandle = gameObject.AddComponent<OrderGuestHandle>();
                }
                return _OrderGuestHandle;
            }
        }


        public ObjectRoot objectRoot;

        public TriggerRoot triggerRoot;

        public PlayerRoot playerRoot;

        public PathRoot pathRoot;

        public string lev = "";


        public static bool IsShowTriggerTip = true;
        public bool ShowTriggerTip = true;

        public float Z = 501;
        void OnEnable()
        {
        }

        // Use this for initialization
        void Start()
        {
        }

        /// <summary>
        /// Runs in the editor when inspector values change. It pins the root at (0,0,Z) and copies
        /// the per-instance flag into the shared static IsShowTriggerTip.
        /// </summary>
        private void OnValidate()
        {
            transform.position = new Vector3(0f, 0f, Z);

            IsShowTriggerTip = ShowTriggerTip;

        }
        /// <summary>
        /// Teardown only; unlike InitScene, it neither resets the camera nor reloads triggers or
        /// objects.
        /// </summary>
        public void Clear2DScene()
        {
            UIBase shopUi = UIManager.Instance.GetUI(PanelViewName.ShopInterFace);
            if (shopUi != null)
            {
                ((shopUi as ShopInterFace).orderGuest).RemoveItems();
            }
            if (gameObject.GetComponent<OrderGuestHandle>() != null)
            {
                // Unity destroys the component at the end of the frame, so GetComponent can still
                // find the handle later in the same frame.
                DestroyObject(gameObject.GetComponent<OrderGuestHandle>());
            }
            PlayerMachineHandle.CloseMachine();
            playerRoot.ClearAllPlayer();
            pathRoot.CleanPathData();
        }

        public void InitScene()
        {
            // Keeps only the three listed panels open while the scene is rebuilt.
            UIManager.Instance.DelAllUIExcept(PanelViewName.RookiePanel, PanelViewName.ShopInterFace, PanelViewName.StoryDialoguePanel);

            UIBase shopUi = UIManager.Instance.GetUI(PanelViewName.ShopInterFace);
            if (shopUi != null)
            {
                ((shopUi as ShopInterFace).orderGuest).RemoveItems();
            }
            if (gameObject.GetComponent<OrderGuestHandle>() != null)
            {
                DestroyObject(gameObject.GetComponent<OrderGuestHandle>());
            }
            Scenen2DCamera.Instance.ReInitCamera();
            PlayerMachineHandle.CloseMachine();
            playerRoot.ClearAllPlayer();
            pathRoot.CleanPathData();

            // Triggers load asynchronously and call InitPaths from their callback, so the paths
            // are ready only after the trigger bundle arrives, not when InitScene returns.
            InitTrigers();
            InitSceneObj();
        }

        private void InitSceneObj()
        {
            objectRoot.ReLoadObjs();
        }

        private void InitTrigers()
        {
            triggerRoot.ReloadTriggers();
        }

        public void InitPaths()
        {
            pathRoot.ReloadPaths();
        }

        public void InitPlayer()
        {
            StartCoroutine(InitPlayerStep());
        }


        private IEnumerator InitPlayerStep()
        {
            // Waits 0.1 s, so the player is created in a later frame than the call to InitPlayer.
            yield return new WaitForSeconds(0.1f);
            // Creates the main player with id "201", stores it as amyPB and starts its
            // WorkIceMashine behaviour before the machine and the order guests start.
            PlayerBase pb = playerRoot.AddNewPlayer("201");
            playerRoot.amyPB = pb;
            pb.playerBehavious.StartBehavious(EnumBehaviour.WorkIceMashine);
            PlayerMachineHandle.StartMachine();
            OrderGuestHandle.ReInsPlayer();
            yield return new WaitForSeconds(0.1f);
            // ET_SCENEINITEND listeners are notified only after a second 0.1 s wait.
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.ET_SCENEINITEND, true));
        }

        /// <summary>
        /// Filled by StartShowAllOBj and read by WaitShowObjs and CloseShowAllObj, so
        /// CloseShowAllObj removes the most recently previewed set.
        /// </summary>
        private List<Scene2DObjDataBuild> UnBuildObjs = new List<Scene2DObjDataBuild>();
        public void StartShowAllOBj()
        {
            ClientShopInfo csi = GameDataManager.Instance.GetDataShop.GetShopInfoByID(int.Parse(GameDataManager.Instance.currentSceneName));
            List<Scene2DObjDataBuild> allBuildingInfos = new List<Scene2DObjDataBuild>();
            ObjAnalysisDataScene2D dataAnalysis = GameDataManager.Instance.GetAnalysisDataForSceneName(GameDataManager.Instance.currentSceneName);
            allBuildingInfos.Clear();
            // Collects build entries for levels 1 through the shop's current level; e.g. level 3
            // gathers buildObjs[1], [2] and [3]. buildObjs must hold every index in that range.
            for (int i = 1; i <= GameDataManager.Instance.GetDataShop.GetLevByID(int.Parse(GameDataManager.Instance.currentSceneName)); i++)
            {
                foreach (Scene2DObjDataBuild objData in dataAnalysis.buildObjs[i])
                {
                    allBuildingInfos.Add(objData);
                }
            }
            UnBuildObjs.Clear();
            // Keeps only the entries whose id is absent from the shop's BuildingInfos, i.e.
            // buildings not yet built.
            foreach (Scene2DObjDataBuild objData in allBuildingInfos)
            {
                if (!csi.BuildingInfos.ContainsKey(objData.id))
                {
                    UnBuildObjs.Add(objData);
                }
            }
            // Starts the staggered reveal. Calling StartShowAllOBj again before it ends changes
            // the list that the running coroutine is iterating.
            StartCoroutine(WaitShowObjs());

        }

        private IEnumerator WaitShowObjs()
        {
            foreach (Scene2DObjDataBuild objData in UnBuildObjs)
            {
                // Each unbuilt object is added with a fade and a serving animation, 0.5 s apart;
                // with four entries, the panel opens after about 2 s plus one frame.
                GameObject objG = objectRoot.AddPrefabToObjectRoot(objData.id, false);
                if (objG != null)
                {
                    ObjGroup objgp = objG.GetComponent<ObjGroup>();
                    if (objgp != null)
                    {
                        objgp.FadeObjSpr();
                        objgp.PlayServingAnimation();
                    }
                }
                yield return new WaitForSeconds(0.5f);
            }
            yield return new WaitForEndOfFrame();
            UIManager.Instance.ShowUI(PanelViewName.ShopShowAllPanel);
        }

        public void CloseShowAllObj()
        {
            foreach(Scene2DObjDataBuild objData in UnBuildObjs)
            {
                objectRoot.DestoryObjOnScene(objData.objID);
            }
        }

        void Update()
        {
            if (Input.GetMouseButtonDown(0))
            {
                LogicClickDown();
            }
            if (Input.GetMouseButtonUp(0))
            {
                LogicClickUp();
            }
        }

        void LogicClickDown()
        {
            RaycastHit hit;
            // Casts a ray from the 2D camera through the cursor, up to 600 units; hits outside the
            // SceneObj layer are ignored.
            if (Physics.Raycast(Scenen2DCamera.Instance.camera.ScreenPointToRay(Input.mousePosition), out hit, 600f))
            {
                if (hit.collider.gameObject.layer != LayerMask.NameToLayer("SceneObj"))
                    return;
                // Walks up from the hit collider's parent to the nearest ancestor that has an
                // ObjGroup. The hit object itself is not checked, and if no ancestor has one the
                // click is dropped.
                Transform parent = hit.transform.parent;
                while (parent != null && parent.GetComponent<ObjGroup>() == null)
                {
                    parent = parent.parent;
                }
                if (parent == null)
                    return;
                ObjGroup objGroup = parent.GetComponent<ObjGroup>();
                if (objGroup != null)
                {
                    objGroup.OnCkickDown();
                }
            }
        }

        void LogicClickUp()
        {
        }
    }
}
