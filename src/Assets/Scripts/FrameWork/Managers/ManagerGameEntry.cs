/*
 * Runs the game's startup and session flow from one persistent component. On Start it sets up the
 * global managers, shows a loading view, and on the ET_LOADINGEND event shows login. After login,
 * a supply load shows loading again; when it ends, FristEnterGame waits for a scene-status event,
 * clears the login and loading UI and dispatches Game_StartNow, which OnGameStart turns into the
 * dungeon map and, on the new-player path, a level. Restart sends a logout, clears the managers
 * and UI, and shows login again. Most steps are chained through EventMgr listeners that remove
 * themselves when they fire.
 */
namespace Assets.Scripts.FrameWork.Managers
{
    using Assets.Plugins.Common;
    using Assets.Scripts.Event;
    using Assets.Scripts.FrameWork.Managers.GameEntry;
    using Assets.Scripts.FrameWork.Managers.Pool;
    using Assets.Scripts.GameServer;
    using Assets.Scripts.GameServer.Content.GameFocus;
    using Assets.Scripts.GameServer.Content.Logout;
    using Assets.Scripts.GameServer.Content.StoryFinish;
    using Assets.Scripts.GameServer.Interface;
    using Assets.Scripts.GameServer.MessageRegister;
    using Assets.Scripts.GameServer.Network;
    using Assets.Scripts.KitchensLevelWindow;
    using Assets.Scripts.Notification;
    using Assets.Scripts.Scene2D;
    using Assets.Scripts.Statistics;
    using Assets.Scripts.UI;
    using Assets.Scripts.UI.Data;
    using Assets.Scripts.UI.Enum;
    using Assets.Scripts.UI.Viewer.DungeonMap;
    using Assets.Scripts.UpSDK;
    using Assets.Scripts.Utils;
    using System;
    using System.Collections;
    using UDCore.UD.Single;
    using UDCore.UD.Unity;
    using UnityEngine;
    using UnityEngine.SceneManagement;

    public class ManagerGameEntry : MonoBehaviour
    {
        /// <summary>
        /// Set in Awake, so the last instance to wake is the one Instance returns.
        /// </summary>
        private static ManagerGameEntry mInstance;
        /// <summary>
        /// Scene whose pool OnPassLoadingEnd destroys once the blank scene named below has been
        /// loaded.
        /// </summary>
        private string mMovieSceneName = "main_video";
        private string mMovieEndSceneName = "main_blank";
        /// <summary>
        /// Server-time stamps around the intro movie; their difference, minus focusTime, is
        /// reported as the time spent watching.
        /// </summary>
        private int startCGTime;
        private int finishCGTime;
        /// <summary>
        /// Sum of the background durations received through LoadCGFouceTime while the movie is up.
        /// </summary>
        private int focusTime;
        private int focusOutTime;
        private int focusInTime;
        /// <summary>
        /// Held from GetServerTime until the GameFocus reply arrives, then called once and cleared.
        /// </summary>
        private Action focusCallBack;

        /// <summary>
        /// Becomes true only at the end of Start, so pause events before setup finishes are
        /// ignored.
        /// </summary>
        private bool mHaveInit = false;
        private bool isLogin = false;

        public static ManagerGameEntry Instance => mInstance;

        private void Awake()
        {
            mInstance = this;
            // Keeps this manager alive when OnPassLoadingEnd and later code load other scenes.
            DontDestroyOnLoad(this);
        }

        public bool InitStatus
        {
            get
            {
                return mHaveInit;
            }
        }

        /// <summary>
        /// 是否已经登陆成功
        /// </summary>
        public bool IsLogin
        {
            get
            {
                return isLogin;
            }
            set
            {
                isLogin = value;
            }
        }

        private void Start()
        {
            // -1 is Unity's never-sleep value, so the screen stays on while the game runs.
            Screen.sleepTimeout = (-1);
            InitStart();
            InitGameSet();
            AddEvents();
            // The ET_LOADINGEND listener is added here, before InitLoadProgress starts the load
            // that ends in that event.
            StartLoading();
            InitLoadProgress();
            // Set last, after every init call has returned, which is what InitStatus reports.
            mHaveInit = true;
        }

        private void InitStart()
        {
            //整个游戏的统计接口
            StaticsManager.Instance.Launch();
            LanguageManager.Instance.Init();
            ServerManager.Instance.Init();
            PlayerBehaviourManager.Instance.Init();
            HttpManager.Instance.Init();
            KitchensSpecialLevel.Instance.Init();
            NetworkBridgeManager.Instance.GetServerList();
            UPSDKManager.Instance.Init();
        }

        /// <summary>
        /// 开启资源配置加载进度条
        /// </summary>
        private void InitLoadProgress()
        {
            // GameInitEnd is passed in as the completion callback, so the pools below are filled
            // only after the config load finishes.
            StartLoadProgress progress = new StartLoadProgress(GameInitEnd);
            progress.Start();
        }

        /// <summary>
        /// 资源配置加载完成后相关回调
        /// </summary>
        private void GameInitEnd()
        {
            PoolSpinMaterial.Instance.Init();
            PoolSpriteRenderMaterial.Instance.Init();
            PoolGameData.Instance.Init();
        }

        private void InitGameSet()
        {
            SetLogEnable();
        }

        private void SetLogEnable()
        {
            // Turns off all Unity logger output, including the LogError in ShowLoading.
            Debug.unityLogger.logEnabled = false;
        }

        /// <summary>
        /// 登出
        /// </summary>
        public void Restart()
        {
            // A logout is sent only when a user ID is set, so restarting before login sends
            // nothing.
            if (GameDataManager.Instance.UserID > 0)
            {
                var msg = new Message_C2S_Logout(null);
                ServerManager.Instance.SendMessage(msg);
            }
            if (SceneRoot.instance != null)
            {
                SceneRoot.instance.PlayerMachineHandle.CloseMachine();
            }
            //不是第一次进入登录
            if (UIManager.Instance.GetLoginObj())
            {
                StartCoroutine(RestartAction());
            }
            else
            {
                // 关闭动画加场景监听
                EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_Scene_StatusChange, onSceneStatusChange);
                //播放黑场动画
                ManagerChangeAnimation.Instance.Close();
            }
            isLogin = false;
        }

        /// <summary>
        /// Only a false status (transition finished) acts here; a true event leaves the listener
        /// registered for the next one.
        /// </summary>
        private void onSceneStatusChange(CoreEvent<bool> e)
        {
            // 切换动画完成之后执行其余逻辑
            if (e.Data == false)
            {
                //移除事件监听，以免后续其他地方调用时此逻辑继续执行
                EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_Scene_StatusChange, onSceneStatusChange);
                Time.timeScale = 1;
                StartCoroutine(RestartAction());
                //黑屏动画结束
                ManagerChangeAnimation.Instance.Open();
            }
        }

        /// <summary>
        /// Clears managers and UI, announces logout, re-adds the Game_StartNow listener that
        /// OnGameStart removed, waits one frame, then shows login in restart mode.
        /// </summary>
        private IEnumerator RestartAction()
        {
            ClearCache();
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.ET_LogOut, true));
            AddEvents();
            yield return null;
            ShowLogin(true);
        }

        /// <summary>
        /// 显示登陆
        /// </summary>
        public void ShowLogin(bool IsRestart)
        {
            // The network bridge is pointed at the root URL again every time login is shown,
            // including after ClearCache.
            NetworkBridgeManager.Instance.Init(StaticData.ServerRootUrl);
            var login = UIManager.Instance.GetLoginObj();
            // A new login view is spawned only when none exists; if the spawn returns nothing, no
            // login is shown. An existing view is reset instead.
            if (login == null)
            {
                var obj = PoolManager.Instance.Spawn("login", EnumLoadGroup.login) as GameObject;
                if (obj != null)
                {
                    obj.name = "login";
                    UIManager.Instance.Show(obj, EnumUILayer.Base);
                    // Moved to the first sibling slot so other views in the Base layer draw over
                    // it.
                    obj.transform.SetAsFirstSibling();
                    login = obj.GetComponent<SplashLoading>();
                    login.Init(IsRestart);
                }
            }
            else
            {
                login.Reset();
            }
        }

        // 加loading 不然加载不出来
        private void StartLoading()
        {
            StaticsManager.Instance.Loading(0);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_LOADINGEND, OnLoadEnd);
            ShowLoading();
        }

        /// <summary>
        /// 显示进入游戏菊花
        /// </summary>
        private void ShowLoading()
        {
            // Loaded from Resources; if the prefab is missing, no loading view appears and the
            // flow relies on ET_LOADINGEND alone.
            string path = "embedsource/gameloading";
            var prefab = Resources.Load<GameObject>(path);
            if (prefab != null)
            {
                var obj = GameObject.Instantiate(prefab);
                obj.name = "gameloading";
                UIManager.Instance.Show(obj, EnumUILayer.Loading);
                obj.GetComponent<GameLoading>().Init();
            }
            else
            {
                Debug.LogError("can't Load :" + path);
            }
        }

        private void OnLoadEnd(CoreEvent<bool> e)
        {
            // One-shot listener, so a later ET_LOADINGEND from a supply load does not show login
            // again.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_LOADINGEND, OnLoadEnd);
            // Login is shown before the loading view is destroyed, so the screen is never left
            // empty in between.
            ShowLogin(false);
            DestroyLoading();
        }

        /// <summary>
        /// 清理
        /// </summary>
        private void ClearCache()
        {
            NetworkBridgeManager.Instance.Clear();
            ManagerSingleBehaviour.Clear();
            UIManager.Instance.Clear();
            StoryManager.Instance.Clear();
        }

        /// <summary>
        /// 添加事件监听
        /// </summary>
        private void AddEvents()
        {
            // Removing before adding keeps exactly one registration, though AddEvents runs from
            // Start and again on every restart.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Game_StartNow, OnGameStart);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Game_StartNow, OnGameStart);
        }

        /// <summary>
        /// 这里进入游戏首页
        /// </summary>
        /// <param name="e"></param>
        private void OnGameStart(CoreEvent<bool> e)
        {
            //统计进入游戏
            RangersAppLogSDK.statInitInfo(GameDataManager.Instance.playerLev);

            // After one game start, further Game_StartNow events are ignored until RestartAction
            // calls AddEvents again.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Game_StartNow, OnGameStart);
            UIManager.Instance.DelAllUI();
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_Enter_Hall, true));
            // If the map panel is already open, only the opening animation is played.
            if (UIManager.Instance.GetUI(PanelViewName.DungeonMapPanel) == null)
            {
                // True comes from the new-player paths in onFristEnterSceneStatusChange and
                // OnRegisterStoryFinish; false comes from returning players.
                if (e.Data == true)
                {
                    //关闭菜单的摄像机
                    //不显示摄像机后会断指引
                    UIManager.Instance.SetCameraStatus(false);
                }
                UIManager.Instance.ShowUI(PanelViewName.DungeonMapPanel, (result) =>
                {
                    ((DungeonMapPanel)result.BaseView).Init(GameDataManager.Instance.GetDataPlayer.currentShop);
                    if (e.Data == true)
                    {
                        ManagerChangeAnimation.Instance.Close();
                        OnPassLoadingEnd();

                        // Invoked by name after the close animation's length in seconds, so
                        // renaming CreatKitchenPanel would silently stop the level from starting.
                        Invoke("CreatKitchenPanel", ManagerChangeAnimation.Instance.AnimLength(true));
                    }
                    else
                    {
                        ManagerChangeAnimation.Instance.Open();
                    }
                }, false, -1);
            }
            else
            {
                ManagerChangeAnimation.Instance.Open();
            }
        }

        /// <summary>
        /// Triggers the FirstEnter story with id "1", passing an empty value handler, a callback
        /// that ends the movie scenes and opens the dungeon map, and CreatKitchenPanel as the last
        /// callback.
        /// </summary>
        private void CreatDialogPanel()
        {
            //进入游戏正式进入关卡
            StoryManager.Instance.TriggerStory(EnumStoryTriggerType.FirstEnter, "1", value => { },
                () =>
                {
                    OnPassLoadingEnd();
                    UIManager.Instance.ShowUI(PanelViewName.DungeonMapPanel, (result) =>
                    {
                        ((DungeonMapPanel)result.BaseView).Init(GameDataManager.Instance.GetDataPlayer.currentShop);
                    }, false, -1);
                }, CreatKitchenPanel);
        }

        private void CreatKitchenPanel()
        {
            // Starts a level directly with fixed arguments.
            GameLevelManagerNew.Instance.DirectPlayGameLevel(101, 1, 0, 1);
        }

        private void OnPassLoadingEnd()
        {
            UIManager.Instance.SetCameraStatus(true);
            // The end scene's resources are loaded into the pool before the scene is loaded, and
            // the movie scene's pool is freed only after that.
            PoolManager.Instance.Load(mMovieEndSceneName, mMovieEndSceneName);
            SceneManager.LoadScene(mMovieEndSceneName);
            PoolManager.Instance.DestroyPool(mMovieSceneName);
        }

        public void FristEnterGame()
        {
            // Setting this turns on the pause and resume handling in OnApplicationPause.
            isLogin = true;
            // The player's data is in: the kitchen tools its won tasks unlocked, and the handbook's
            // foods, guests and medals, which the level's settlement updates.
            GameDataManager.Instance.ExUserData.tools.LoadDataTools();
            GameDataManager.Instance.ExUserData.illus.LoadIllusDatas();
            // The listener is added before Close starts the transition, so the status change that
            // the transition raises is caught.
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_Scene_StatusChange, onFristEnterSceneStatusChange);
            ManagerChangeAnimation.Instance.Close();
        }

        private IEnumerator LoadRookieScene()
        {
            // Both listeners stay registered until OnRookieMoviePlayEnd and OnRegisterStoryFinish
            // remove them.
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.RookieMoviePlayEnd, OnRookieMoviePlayEnd);
            EventMgr.Instance.AddEventListener<int>(EnumEventType.LoadCGFouceTime, OnCGFouceTime);
            startCGTime = Util.GetCurServerTime;
            UIManager.Instance.ShowUI(PanelViewName.VideoPanel);
            ManagerChangeAnimation.Instance.Close();
            Handheld.PlayFullScreenMovie(StaticData.ftpUrl + "movies/video_1.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput, FullScreenMovieScalingMode.AspectFit);
            // Right after the movie call, RookieMoviePlayEnd is dispatched with false, so
            // OnRookieMoviePlayEnd reports the story as not skipped.
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.RookieMoviePlayEnd, false));
            // The video panel is removed only after one close-animation length has passed.
            yield return new WaitForSeconds(ManagerChangeAnimation.Instance.AnimLength(true));
            UIManager.Instance.DelUI(PanelViewName.VideoPanel);
            yield return 0;
        }

        private void OnCGFouceTime(CoreEvent<int> e)
        {
            // Called once per resume with the time spent in the background; the sum is subtracted
            // from the watch time.
            focusTime += e.Data;
        }

        private void OnRookieMoviePlayEnd(CoreEvent<bool> e)
        {
            finishCGTime = Util.GetCurServerTime;
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.LoadCGFouceTime, OnCGFouceTime);
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_StoryFinish, OnRegisterStoryFinish);
            var data = new Data_C2S_StoryFinish();
            data.storyId = 1;
            data.skip = e.Data;
            // For example, start 1000, finish 1090 and focusTime 30 give staySeconds 60.
            data.staySeconds = finishCGTime - startCGTime - focusTime;
            ServerManager.Instance.SendMessage(new Message_C2S_StoryFinish(data));
            // Reset so a later run of the movie starts its count from zero.
            focusTime = 0;
            finishCGTime = 0;
            startCGTime = 0;
        }

        public void OnRegisterStoryFinish(IData tempData)
        {
            // One-shot reply handler: it unregisters itself and the movie-end listener, then
            // starts the game on the new-player path.
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_StoryFinish, OnRegisterStoryFinish);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.RookieMoviePlayEnd, OnRookieMoviePlayEnd);
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Game_StartNow, true));
        }

        private void onFristEnterSceneStatusChange(CoreEvent<bool> e)
        {
            // Unlike onSceneStatusChange, this removes itself on the first status event, whatever
            // its value.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_Scene_StatusChange, onFristEnterSceneStatusChange);
            DestroyLoading();
            DestroyLogin();
            UIManager.Instance.DelAllUI();

            // New players get the movie or a direct new-player start, depending on isShowCG;
            // returning players start with false, which skips the level.
            if (GameDataManager.Instance.IsNewPlayer)
            {
                if (GameMaster.Instance.isShowCG)
                {
                    StartCoroutine(LoadRookieScene());
                }
                else
                {
                    EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Game_StartNow, true));
                }
            }
            else
            {
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Game_StartNow, false));
            }
        }

        /// <summary>
        /// The login view is destroyed at once, and FristEnterGame runs when the supply load raises
        /// ET_LOADINGEND.
        /// </summary>
        public void SupplyloadSource()
        {
            //首次进入播放动画
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_LOADINGEND, OnSupplyLoadEnd);
            ShowLoading();

            DestroyLogin();
            SupplyLoadProgress progress = new SupplyLoadProgress();
            progress.Start();
        }

        private void OnSupplyLoadEnd(CoreEvent<bool> e)
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_LOADINGEND, OnSupplyLoadEnd);
            FristEnterGame();
        }

        /// <summary>
        /// Unlike SupplyloadSource, this keeps the login view and, when the load ends, initializes
        /// the current scene instead of entering the game.
        /// </summary>
        public void ChangeSceneSupplyload()
        {
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_LOADINGEND, OnChangeSceneSupplyLoadEnd);
            ShowLoading();

            SupplyLoadProgress progress = new SupplyLoadProgress();
            progress.Start();
        }

        private void OnChangeSceneSupplyLoadEnd(CoreEvent<bool> e)
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_LOADINGEND, OnChangeSceneSupplyLoadEnd);
            //更改场景资源配置加载完成后相关回调 - 同GameInitEnd
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_SCENEINITEND, OnSceneInitEnd);
            SceneRoot.instance.InitScene();
        }

        private void OnSceneInitEnd(CoreEvent<bool> e)
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_SCENEINITEND, OnSceneInitEnd);
            DestroyLoading();
        }

        private void DestroyLogin()
        {
            var login = UIManager.Instance.GetLoginObj();
            if (login != null)
            {
                // DestroyImmediate removes the view right away rather than at the end of the
                // frame.
                DestroyImmediate(login.gameObject);
                login = null;
            }
        }

        private void DestroyLoading()
        {
            var loading = UIManager.Instance.GetloadingObj();
            if (loading != null)
            {
                DestroyImmediate(loading.gameObject);
                loading = null;
            }
        }

        // 进入退出游戏
        void OnApplicationPause(bool focus)
        {
            // Unity passes true when the app goes to the background and false when it comes back.
            if (focus)
            {
                if (InitStatus && isLogin)
                {
                    Notification.NotificationManager.Instance.SendAllNotification();
                    // The server time when the app goes to the background is the start of the time
                    // it spends there.
                    focusOutTime = Util.GetCurServerTime;
                }
            }
            else
            {
                if (InitStatus && isLogin)
                {
                    Notification.NotificationManager.Instance.ClearNotification();
                    // Server time is synced again first, so the background duration is taken from
                    // a fresh clock; for example, out at 500 and in at 620 sends 120 to all three
                    // listeners.
                    GetServerTime(() =>
                    {
                        focusInTime = Util.GetCurServerTime;
                        EventMgr.Instance.DispatchEvent<int>(new CoreEvent<int>(EnumEventType.LoadCGFouceTime, focusInTime - focusOutTime));
                        EventMgr.Instance.DispatchEvent<int>(new CoreEvent<int>(EnumEventType.LoadLevelFouceTime, focusInTime - focusOutTime));
                        EventMgr.Instance.DispatchEvent<int>(new CoreEvent<int>(EnumEventType.LoadStoryFouceTime, focusInTime - focusOutTime));
                    });
                }
            }
        }

        private void GetServerTime(Action callBack)
        {
            // Only one callback is kept; a second call before the reply arrives replaces the
            // first.
            focusCallBack = callBack;
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_GameFocus, OnRegisterGameFocus);
            var data = new Data_C2S_GameFocus();
            ServerManager.Instance.SendMessage(new Message_C2S_GameFocus(data));
        }

        public void OnRegisterGameFocus(IData tempData)
        {
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_GameFocus, OnRegisterGameFocus);
            var data = tempData as Data_S2C_GameFocus;
            // An empty ErrorCode means success and updates the local server clock; on an error, a
            // message box is shown whose action calls Restart.
            if (string.IsNullOrEmpty(data.ErrorCode))
            {
                Util.InitServerTime(data.ServerTime);
            }
            else
            {
                //发生未知错误回调
                UIManager.Instance.ShowMessageBox(false, true, LanguageManager.Instance.GetLanguageStr("unknown_error"), Restart);
            }
            // The callback runs whether or not the reply was an error, so the resume durations are
            // still dispatched.
            if (focusCallBack != null)
            {
                focusCallBack();
                focusCallBack = null;
            }
        }

        private void Update()
        {
        }

        // 强杀游戏
        void OnApplicationQuit()
        {
        }
    }
}
