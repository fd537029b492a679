/*
 * Drives the guest characters of a 2D shop scene. PlayerBase builds each guest from three parts: a
 * 2D object, a controller object shifted along x by its key, and a pooled 3D model. That model's
 * PlayerModleCtr fires Animator triggers and mounts props, and the subclasses add order data and
 * visibility rules for the pop-up and hand item. OrderGuestHandle polls every 30 seconds and asks
 * the server to generate or update orders once server time passes the stored deadlines; it can
 * also rebuild the order guests for the current shop. PlayerMachineHandle ticks once a second and
 * spawns a pooled guest each time its randomized interval runs out. Shadow derives a depth from
 * two inspector values.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.UI.Viewer;
using Assets.Scripts.UI.Viewer.MainInter;
using System;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.Scene2D
{
    /// <summary>
    /// Sits on a pooled 3D model. It is linked back to its PlayerBase by Init and plays animations
    /// through Animator triggers named in NPCAnimaState.
    /// </summary>
    public class PlayerModleCtr : MonoBehaviour
    {
        Animator animator;
        public Transform mountPoint;
        PlayerBase player;
        /// <summary>
        /// When set, Update lets the number keys 1 to 3 fire the idle, walk and hello triggers.
        /// </summary>
        public bool IsCtrAnimatorByKeyBoard;
        void Awake()
        {
            // Cached in Awake so it is ready before Start and before any DoAnimation call.
            animator = GetComponent<Animator>();
        }

        void Start()
        {

            // Every model starts in the walk state as soon as it becomes active.
            animator.SetTrigger(NPCAnimaState.walk);

        }

        public void Init(PlayerBase _playerBase)
        {
            player = _playerBase;
        }

        private void ChangeStoryClips(List<string> clipsName, string storyIndex)
        {
            //Logic: replace one real animation clip by another;

            var clip = animator.runtimeAnimatorController;

            // Wraps the current controller so individual story slots can be swapped while the rest
            // of the state machine is kept.
            AnimatorOverrideController aoc = new AnimatorOverrideController();
            aoc.runtimeAnimatorController = animator.runtimeAnimatorController;

            // Each name fills the first story slot whose name it contains, checked in the order
            // story1 to story5. For example, "npc_story2" lands in story2, but "npc_story10" lands
            // in story1 because it contains "story1". Every clip is fetched from the pool group
            // "storyIndex" plus the given index.
            foreach (var item in clipsName)
            {
                if (item.Contains(NPCAnimaState.story1))
                {
                    aoc[NPCAnimaState.story1] = TSingleBehaviour<PoolManager>.Instance.Spawn(item, "storyIndex" + storyIndex, typeof(AnimationClip), false) as AnimationClip;
                }
                else if (item.Contains(NPCAnimaState.story2))
                {
                    aoc[NPCAnimaState.story2] = TSingleBehaviour<PoolManager>.Instance.Spawn(item, "storyIndex" + storyIndex, typeof(AnimationClip), false) as AnimationClip;
                }
                else if (item.Contains(NPCAnimaState.story3))
                {
                    aoc[NPCAnimaState.story3] = TSingleBehaviour<PoolManager>.Instance.Spawn(item, "storyIndex" + storyIndex, typeof(AnimationClip), false) as AnimationClip;
                }
                else if (item.Contains(NPCAnimaState.story4))
                {
                    aoc[NPCAnimaState.story4] = TSingleBehaviour<PoolManager>.Instance.Spawn(item, "storyIndex" + storyIndex, typeof(AnimationClip), false) as AnimationClip;
                }
                else if (item.Contains("story5"))
                {
                    aoc["story5"] = TSingleBehaviour<PoolManager>.Instance.Spawn(item, "storyIndex" + storyIndex, typeof(AnimationClip), false) as AnimationClip;
                }
            }
            // The override only takes effect once it is assigned back to the animator.
            animator.runtimeAnimatorController = aoc;

        }


        public void Equip(string propName)
        {

            // Unmounting first keeps the prop that is about to be mounted from sitting alongside
            // an earlier one under the same mount point.
            UnEquip();

            if (mountPoint != null)
            {
                // Props are taken from the 3D equipment pool by name. Without a mount point
                // nothing is fetched.
                var tmpProp = TSingleBehaviour<PoolManager>.Instance.GetCache(propName, EnumPoolGroupName.PoolGroup_3DEuipModel);
                // Passing false keeps local values, and the three resets below then place the prop
                // exactly at the mount point's origin with no scale or rotation.
                tmpProp.transform.SetParent(mountPoint, false);
                tmpProp.transform.localPosition = Vector3.zero;
                tmpProp.transform.localScale = Vector3.one;
                tmpProp.transform.localEulerAngles = Vector3.zero;
            }

        }

        public void UnEquip()
        {
            if (mountPoint != null)
            {
                // Does nothing when no mount point is assigned.
                UtilS2D.ClearChild(mountPoint);
            }
        }

        public void DoAnimation(string _name)
        {
            animator.SetTrigger(_name);
        }

        public string GetState()
        {
            // Reads layer 0 only and returns the name of its first playing clip, or an empty
            // string when no clip is playing.
            var tmpInfo = animator.GetCurrentAnimatorClipInfo(0);
            if (tmpInfo != null && tmpInfo.Length > 0)
            {
                return tmpInfo[0].clip.name;
            }
            return "";
        }

        private void Update()
        {

            if (IsCtrAnimatorByKeyBoard)
            {
                CtrAnimaByKeyBoard();
            }

        }

        private void CtrAnimaByKeyBoard()
        {
            // Each key is checked on its own, so pressing several in one frame fires several
            // triggers.
            if (Input.GetKeyDown(KeyCode.Alpha1))
            {
                animator.SetTrigger(NPCAnimaState.idle);
            }
            if (Input.GetKeyDown(KeyCode.Alpha2))
            {
                animator.SetTrigger(NPCAnimaState.walk);
            }
            if (Input.GetKeyDown(KeyCode.Alpha3))
            {
                animator.SetTrigger(NPCAnimaState.hello);
            }
        }
    }

    /// <summary>
    /// Holds the trigger names and override slot names shared by the animator calls above.
    /// </summary>
    public struct NPCAnimaState
    {
        public static string idle = "idle";
        public static string walk = "walk";
        public static string hello = "hello";
        public static string lookaround = "lookaround";
        public static string talk1 = "talk1";
        public static string talk2 = "talk2";
        public static string think = "think";
        public static string work_computer = "work_computer";
        public static string eat = "eat"; 
        public static string idle_ice = "idle_ice";
        public static string sit = "sit";
        public static string sit_eat = "sit_eat";
        public static string sit_idle = "sit_idle";
        public static string stand = "stand"; 
        public static string walk_ice = "walk_ice";

        public static string story1 = "story1";
        public static string story2 = "story2";
        public static string story3 = "story3";
        public static string story4 = "story4";
        public static string story5 = "story5";

    }

    /// <summary>
    /// Owns one guest. InitCompont must run before the component fields or PlayerCloseUp are used,
    /// because it creates and links all of them.
    /// </summary>
    public class PlayerBase
    {
        /// <summary>
        /// Identifies this guest to its owner, names its objects and sets its x offset.
        /// </summary>
        public int dicKey;
        public string playerID = "";
        /// <summary>
        /// The scene object this guest currently holds; an empty string means none.
        /// </summary>
        public string useObjEventID = "";
        GameObject player2DGameObj;
        public Player2D player2D;
        GameObject tmpPlayerCtr;
        public PlayerCtr playerCtr;

        public PlayerModleCtr playerModleCtr;

        public PlayerBehaviousCtr playerBehavious;

        Class_shopguest shopguestData;
        PlayerCloseUp _PlayerCloseUp;

        public PlayerCloseUp PlayerCloseUp
        {
            get
            {
                // Created on first access and attached to the controller object, so playerCtr must
                // already exist.
                if (_PlayerCloseUp == null)
                {
                    _PlayerCloseUp = playerCtr.gameObject.AddComponent<PlayerCloseUp>().Init(this);
                }
                return _PlayerCloseUp;
            }

        }

        public void InitCompont(string _playerID, int _dicKey)
        {

            playerID = _playerID;
            this.dicKey = _dicKey;

            // Needs objects tagged PlayerRoot and 3DModlesRoot in the scene, and the prefabs on
            // PlayerRoot.instance.
            player2DGameObj = UnityEngine.Object.Instantiate<GameObject>(PlayerRoot.instance.player2DPrefab, GameObject.FindGameObjectWithTag("PlayerRoot").transform, false);
            player2DGameObj.name = "Player:" + _dicKey;
            player2D = player2DGameObj.GetComponent<Player2D>();

            tmpPlayerCtr = UnityEngine.Object.Instantiate<GameObject>(PlayerRoot.instance.playerCtrPrefab, GameObject.FindGameObjectWithTag("3DModlesRoot").transform, false);
            tmpPlayerCtr.name = "PlayerCtr:" + _dicKey;
            // Spreads the controller objects apart by key. For example, key 3 moves its object 30
            // units along x.
            tmpPlayerCtr.transform.position += new Vector3(_dicKey * 10, 0, 0);
            playerCtr = tmpPlayerCtr.GetComponent<PlayerCtr>();


            UnityEngine.Debug.Log("playerID:" + playerID);
            shopguestData = Class_shopguest.Data[playerID];
            // The model is chosen by the guest's Res entry and pulled from the 3D player model
            // pool as "model_" plus that value.
            var tmpModle = TSingleBehaviour<PoolManager>.Instance.GetCache("model_" + shopguestData.Res, EnumPoolGroupName.PoolGroup_3DPlayerModel);
            playerModleCtr = tmpModle.GetComponent<PlayerModleCtr>();

            playerBehavious = tmpPlayerCtr.AddComponent<PlayerBehaviousCtr>();

            // The Init calls come only after every reference is set, so each component can reach
            // the others through this object.
            playerCtr.Init(this);
            player2D.Init(this);
            playerModleCtr.Init(this);
            playerBehavious.Init(this);

            // Runs last so subclasses reset their state after the components exist.
            InitData();
        }

        public virtual void InitData()
        {


        }

        public void ChoiseEventObj(string id)
        {
            useObjEventID = id;
            // Takes the object out of the usable set while this guest holds it. LeaveEventObj puts
            // it back.
            SceneRoot.instance.pathRoot.RemovCanUseObj(useObjEventID);
        }

        public void LeaveEventObj()
        {
            SceneRoot.instance.pathRoot.ReAddCanUseObj(useObjEventID);
            // Clearing the id marks the guest as free again.
            useObjEventID = "";
        }

        public void DesPlayerObj()
        {
            // Destroys the 2D object and the controller object made in InitCompont.
            UnityEngine.Object.Destroy(player2DGameObj);
            UnityEngine.Object.Destroy(tmpPlayerCtr);
        }

    }

    public class PlayerNormal : PlayerBase
    {

    }

    public class PlayerOrder : PlayerNormal
    {

        public LorroVo.Network.Proto.OrderInfo orderInfo;
        public PopItem popItem;
        public HandItem handItem;
        bool _isShowPop = false;
        bool _isShowHandItem = false;
        /// <summary>
        /// Cannot be turned on before isReady. The stored value is the forced one, so setting true
        /// on a guest that is not ready stores false and hides popItem.
        /// </summary>
        public bool isShowPop
        {
            get { return _isShowPop; }
            set
            {
                if (!isReady)
                {
                    value = false;
                }

                this._isShowPop = value;
                if (popItem != null)
                {
                    popItem.gameObject.SetActive(value);
                }
            }
        }
        /// <summary>
        /// Forced off once the guest is finished or while it is not ready.
        /// </summary>
        public bool isShowHandItem
        {
            get { return _isShowHandItem; }
            set
            {
                if (isFinish || !isReady)
                {
                    value = false;
                }
                this._isShowHandItem = value;
                if (handItem != null)
                {
                    handItem.gameObject.SetActive(value);
                }
            }
        }

        public int pathIndex = 0;

        public int lastType = 0;

        public bool isFinish = false;
        public bool isReady = false;

        /// <summary>
        /// Resets both flags, so a guest always starts not ready and unfinished.
        /// </summary>
        public override void InitData()
        {
            base.InitData();
            isFinish = false;
            isReady = false;
        }

        public void GoAway()
        {
            // Differs from HappyGoAway only in the time type passed to the pop item, 2 here and 3
            // there.
            popItem.changeTimeType(2);
            isShowHandItem = false;
            isFinish = true;
            this.playerBehavious.StartBehavious(EnumBehaviour.SLG_GoAway);
        }

        public void HappyGoAway()
        {
            popItem.changeTimeType(3);
            isShowHandItem = false;
            isFinish = true;
            this.playerBehavious.StartBehavious(EnumBehaviour.SLG_GoAway);
        }

    }

    public class PlayerSpecLevelGuest : PlayerNormal
    {

        public Assets.Scripts.GameServer.Network.UserData.ClientSpecialLevel clientSpecialLevel;
        public PopItem popItem;
        public int pathIndex = 0;

        /// <summary>
        /// Removes only the pop item. The guest's own objects are left in place.
        /// </summary>
        public void GoAway()
        {
            UnityEngine.Object.Destroy(popItem.gameObject);
        }

    }

    public class Shadow : MonoBehaviour
    {
        public int Layer;
        [Range(0, 8)]
        public int Order;
        void Start()
        {

        }

        void OnValidate()
        {
            // A larger Layer pushes the object further toward negative z than Order can. For
            // example, Layer 2 and Order 3 give z = -23.
            transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -10 * Layer - 1 * Order);
        }

        void Update()
        {

        }
    }

    public class OrderGuestHandle : MonoBehaviour
    {

        public List<int> allGuests = new List<int>();
        public int SpeGuestReadyIndex = 0;
        // Use this for initialization
        void Start()
        {
            // Both checks first run 30 seconds after Start and then every 30 seconds.
            InvokeRepeating("UpdateForNextGenerate", 30, 30);
            InvokeRepeating("UpdateForRefresh", 30, 30);
        }

        private void UpdateForNextGenerate()
        {
            var _orderInfo = TSingleBehaviour<GameDataManager>.Instance.GetDataOrderInfo;
            // Requests a new order only after server time has strictly passed the stored generate
            // time.
            if (Assets.Scripts.Utils.Util.GetCurServerTime > _orderInfo.nextGenerateTime)
            {
                Assets.Scripts.GameServer.Content.OrderGenerate.Data_C2S_OrderGenerate data =
                     new Assets.Scripts.GameServer.Content.OrderGenerate.Data_C2S_OrderGenerate();

                Assets.Scripts.GameServer.ServerManager.Instance.SendMessage(
                    new Assets.Scripts.GameServer.Content.OrderGenerate.Message_C2S_OrderGenerate(data)
                    );

            }
        }


        private void UpdateForRefresh()
        {
            var _orderInfo = TSingleBehaviour<GameDataManager>.Instance.GetDataOrderInfo;
            // Requests an order data update once server time has passed the stored update time.
            if (Assets.Scripts.Utils.Util.GetCurServerTime > _orderInfo.nextUpdateTime)
            {
                Assets.Scripts.GameServer.Content.UpdateOrderData.Data_C2S_UpdateOrderData data =
                     new Assets.Scripts.GameServer.Content.UpdateOrderData.Data_C2S_UpdateOrderData();
                Assets.Scripts.GameServer.ServerManager.Instance.SendMessage(
                    new Assets.Scripts.GameServer.Content.UpdateOrderData.Message_C2S_UpdateOrderData(data)
                    );
            }
        }

        public void ReInsPlayer()
        {
            // Removes every guest this handler spawned before the list is rebuilt from current
            // order data.
            foreach (var item in allGuests)
            {
                PlayerRoot.instance.RemovePlayer(item);
            }
            SpeGuestReadyIndex = 0;
            allGuests.Clear();
            List<LorroVo.Network.Proto.OrderInfo> oderInfo = TSingleBehaviour<GameDataManager>.Instance.GetDataOrderInfo.GetOrderInfosByShop(TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop);
            if (oderInfo != null)
            {
                Debug.Log(TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop + "订单顾客人数：" + oderInfo.Count);
                // Adds one guest per order, keyed by its customer id, and starts the do-something
                // behaviour. SpeGuestReadyIndex ends equal to the number of orders.
                foreach (var item in oderInfo)
                {
                    var tmpPal = PlayerRoot.instance.AddNewOrderPlayer(item.customerId.ToString());
                    tmpPal.orderInfo = item;
                    tmpPal.playerBehavious.StartBehavious(EnumBehaviour.SLG_DoSomething);
                    allGuests.Add(tmpPal.dicKey);
                    ++SpeGuestReadyIndex;
                }
            }
            else
            {
                // With no order list the handler is left with no guests and the count stays at
                // zero.
                Debug.Log("订单顾客人数数据为空");
            }

        }

        // Update is called once per frame
        void Update()
        {

        }
    }



    /// <summary>
    /// 每个场景用的 玩家生成器
    /// </summary>
    public class PlayerMachineHandle : MonoBehaviour
    {

        //总玩家数目控制
        int totalTopPlayerNum = 15;

        /// <summary>
        /// Base intervals in seconds; ReSetNoemalTime scales copies of them into the normal range.
        /// </summary>
        private float ConstNormalBuildTime = 5;
        private float ConstnormalTopBuildTime = 15;

        private float normalBuildTime = 5;
        private float normalTopBuildTime = 15;

        /// <summary>
        /// A short 1 to 3 second range used while super guests remain.
        /// </summary>
        private float superBuildTime = 1;
        private float superTopBuildTime = 3;

        /// <summary>
        /// Seconds to wait after the last build, counted from tmpTime.
        /// </summary>
        private float currentBuildTime = 1;

        private bool isStartMachine = false;

        private int _superPlayerNum = 0;

        /// <summary>
        /// Negative values clamp to zero, so the decrement that follows each normal build never
        /// drives the count below zero.
        /// </summary>
        private int superPlayerNum
        {
            get { return _superPlayerNum; }
            set
            {
                if (value < 0)
                {
                    _superPlayerNum = 0;
                    return;
                }
                this._superPlayerNum = value;
            }
        }

        private float tmpTime;


        int MaxNum = 10;

        void Awake()
        {

        }


        //外部接口
        public void StartMachine()
        {
            ReSetNoemalTime();
            // Backdating the timer by 15 seconds makes the elapsed time already exceed any
            // interval up to 15 seconds, so the next tick can build without waiting.
            tmpTime = Time.time - ConstnormalTopBuildTime;
            isStartMachine = true;

        }

        public void CloseMachine()
        {
            isStartMachine = false;
        }

        // Use this for initialization
        void Start()
        {
            tmpTime = Time.time;
            // Ticks every second from the start. Nothing is built until StartMachine sets
            // isStartMachine, and intervals are only checked on these ticks.
            InvokeRepeating("MachineWork", 0, 1);
        }

        void OnDestroy()
        {
            CancelInvoke("MachineWork");
        }
        #region 逻辑



        public void StartSuperTime(int num)
        {
            this.superPlayerNum = num;
            // The new short interval is still measured from the last build time.
            currentBuildTime = UnityEngine.Random.Range(superBuildTime, superTopBuildTime);
        }

        public void ReSetNoemalTime()
        {
            //根据地图面积计算
            int mapCeilAreaNum = 0;
            foreach (var item in TSingleBehaviour<GameDataManager>.Instance.currentOADataS2D.buildObjs)
            {
                mapCeilAreaNum += item.Value.Count;
            }

            // The building count is looked up with the current scene name parsed as an integer.
            int shopNum = TSingleBehaviour<GameDataManager>.Instance.GetDataShop.GetBuildingNumByID(int.Parse(TSingleBehaviour<GameDataManager>.Instance.currentSceneName));
            // With zero cells or zero shops the previous normal range is kept.
            if (mapCeilAreaNum != 0 && shopNum != 0)
            {
                // More shops relative to map cells give shorter intervals. For example, 20 shops
                // on 100 cells give prem = 1 - 0.2 × 0.5 = 0.9, a range of 4.5 to 13.5 seconds.
                float prem = 1 - ((float)shopNum / mapCeilAreaNum) * 0.5f;
                normalBuildTime = ConstNormalBuildTime * prem;
                normalTopBuildTime = ConstnormalTopBuildTime * prem;
            }

        }

        private void CheckState()
        {

            //优先级 超级玩家
            if (superPlayerNum > 0)
            {
                // Super guests take priority, and the normal range is not recalculated while any
                // remain.
                currentBuildTime = UnityEngine.Random.Range(superBuildTime, superTopBuildTime);
                return;
            }

            //正常
            ReSetNoemalTime();
            currentBuildTime = UnityEngine.Random.Range(normalBuildTime, normalTopBuildTime);
        }

        /// 从缓冲池中取玩家
        private void BuildPlayer()
        {


            // Skips the build once 15 guests are alive. The super count is not decremented then,
            // so super guests are only used up by builds that actually happen.
            if (SceneRoot.instance.playerRoot.alivePlayerNum >= totalTopPlayerNum)
            {
                return;
            }

            // Takes a guest from the pool and starts its LifeEnd behaviour.
            SceneRoot.instance.playerRoot.AddPlayerInPool().playerBehavious.StartBehavious(EnumBehaviour.LifeEnd);
            superPlayerNum -= 1;
        }

        #endregion

        void MachineWork()
        {

            // CheckState runs before BuildPlayer, so the interval for the next build is chosen
            // before the super count drops. After the last super guest, one more short interval
            // still applies.
            if (isStartMachine && Time.time - tmpTime > currentBuildTime)
            {
                tmpTime = Time.time;
                CheckState();
                BuildPlayer();
            }


        }


        // Update is called once per frame
        void Update()
        {

        }
    }
}
