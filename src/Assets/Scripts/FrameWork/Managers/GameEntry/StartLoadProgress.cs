/*
 * Drives startup as a chain of asynchronous stages and reports progress as a 0 to 100 target, sent
 * out as a 0 to 1 Load_EnterPercent event. Download-ready loads the data sheet bundle and then
 * PoolManager. Pool-ready loads static bundles and starts FMOD, notifications and IFix. FMOD-ready
 * preloads panels and starts Lua. Each stage drops its own listener and adds its share: 95 for the
 * download, then five steps of 1, reaching 100 and running the end callback.
 */
using Assets.Scripts.Event;
using Assets.Scripts.UI;
using IFix;
using IFix.Core;
using IFixer;
using System;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.FrameWork.Managers.GameEntry
{
    public class StartLoadProgress
    {
        float mTargetProgress;
        /// <summary>
        /// Base that the download share is added to; it is 0 during the download and set to 95 once
        /// the download is ready.
        /// </summary>
        float mCurProgress;

        System.Action mLoadEndCallBack;



        /// <summary>
        /// Shares of the 100-point bar: the download fills up to 95, and each later stage adds its
        /// 1.
        /// </summary>
        float mDownLoadProgress = 95;
        float mDataSheetProgress = 1f;
        float mLuaProgress = 1f;
        float mLoadProgress = 1f;
        float mFmodProgress = 1f;
        float mPreLoadProgress = 1f;



        /// <summary>
        /// Keeps the callback to run once the target reaches 100; a null callback is allowed and
        /// simply skipped.
        /// </summary>
        public StartLoadProgress(System.Action LoadEndCallBack)
        {
            mLoadEndCallBack = LoadEndCallBack;

        }

        public void Start()
        {
            mCurProgress = 0;
            mTargetProgress = 0;

            // Sends an initial 0 so the display starts empty before any download event arrives.
            SetProgress();

            EventMgr.Instance.AddEventListener<float>(EnumEventType.DownLoadManager_Progress, onDownLoadProgress);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.DownLoadManager_ResReady, onDownLoadReady);


            // Listeners are added before Init so that progress or ready events raised during Init
            // are not missed.
            DownloadManager.Instance.Init();
            
        }

        void onDownLoadProgress(CoreEvent<float> e)
        {
            float value = (float)e.Data;
            // Clamps the reported fraction to the range 0 to 1, so the download share never leaves
            // its 95 points.
            if (value <= 0)
            {
                value = 0;
            }
            else if (value >= 1)
            {
                value = 1;
            }

            // Example: a fraction of 0.5 gives 0 + 95 * 0.5 = 47.5, which is sent on as 0.475.
            mTargetProgress = mCurProgress + mDownLoadProgress * value;
            SetProgress();

        }

        void onDownLoadReady(CoreEvent<bool> e)
        {

            // Drops both download listeners so that later download events no longer move this bar.
            EventMgr.Instance.RemoveEventListener<float>(EnumEventType.DownLoadManager_Progress, onDownLoadProgress);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.DownLoadManager_ResReady, onDownLoadReady);

            // Pins the bar at exactly 95, whatever the last progress fraction was.
            mTargetProgress = mDownLoadProgress;
            mCurProgress = mTargetProgress;


            // The next stage starts only inside this callback, after the data sheet bundle has
            // loaded.
            DataInitManager.Load("public/ns/jsons/document.unity3d", delegate ()
            {

                mTargetProgress += mDataSheetProgress;
                SetProgress();

                // Registered before PoolManager.Init so its ready event is caught even if Init
                // raises it straight away.
                EventMgr.Instance.AddEventListener<bool>(EnumEventType.LoadManager_LoadReady, onLoadReady);

                PoolManager.Instance.Init();
            });

        }



        void InitLuaManager()
        {

            // The listener goes in before the prefab is instantiated, because Awake of the new
            // object runs during Instantiate and could raise the ready event at once.
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.LuaManager_luaReady, onLuaReady);


            // Loads the LuaGameManager prefab from Resources and instantiates it; onLuaReady then
            // adds the final point.
            MonoBehaviour.Instantiate(Resources.Load("LuaGameManager") as GameObject);
        }

        void onLuaReady(CoreEvent<bool> e)
        {

            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.LuaManager_luaReady, onLuaReady);


            // Last share: 95 + 1 + 1 + 1 + 1 + 1 = 100, so this SetProgress call runs the end
            // callback.
            mTargetProgress += mLuaProgress;
            SetProgress();
        }

        void onLoadReady(CoreEvent<bool> e)
        {

            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.LoadManager_LoadReady, onLoadReady);

            mTargetProgress += mLoadProgress;
            SetProgress();

            PoolManager.Instance.LoadStaticSource("public/ns/shader/shader.unity3d");
            PoolManager.Instance.LoadStaticSource("public/ns/font/font.unity3d");
            PoolManager.Instance.LoadStaticSource("public/ns/extra/spinmaterial.unity3d");
            PoolManager.Instance.LoadStaticSource("public/ns/others/alldependency.unity3d");

            // Registered before FmodManager.Init for the same reason as the pool listener.
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Fmod_Start_Finish, onFmodReady);

            FmodManager.Instance.Init();
            NotificationManager.Instance.Init();

            IFixer.IFixManager.Init();

        }


        void onFmodReady(CoreEvent<bool> e)
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Fmod_Start_Finish, onFmodReady);

            mTargetProgress += mFmodProgress;
            SetProgress();

            Preload();
        }

        void Preload()
        {
            // Loaded, not instantiated: a live copy left in the start scene would, when the blank
            // scene replaces it, destroy the pools of the panel in use.
            PoolManager.Instance.Spawn(PanelViewName.DungeonMapPanel, PoolManager.Instance.mStaticSourceGroup, typeof(UnityEngine.GameObject), false);
            PoolManager.Instance.Spawn(PanelViewName.MainInterFace, PoolManager.Instance.mStaticSourceGroup, typeof(UnityEngine.GameObject), false);

            PoolManager.Instance.Spawn(PanelViewName.KitchensMainUI, PoolManager.Instance.mStaticSourceGroup, typeof(UnityEngine.GameObject), false);
            PoolManager.Instance.Spawn(PanelViewName.LevelWindowView, PoolManager.Instance.mStaticSourceGroup, typeof(UnityEngine.GameObject), false);

            // Counted as soon as the Spawn calls return, without waiting for any event.
            mTargetProgress += mPreLoadProgress;
            SetProgress();

            // Lua starts last; its ready event supplies the point that brings the target to 100.
            InitLuaManager();

        }

        /// <summary>
        /// The end callback runs on every call made while the target is 100 or more, before the
        /// percent event is sent.
        /// </summary>
        void SetProgress()
        {
            if (mTargetProgress >= 100)
            {
                if(mLoadEndCallBack != null)
                {
                    mLoadEndCallBack();
                }
            }

            // Scaled to 0 to 1, so a target of 95 goes out as 0.95.
            EventMgr.Instance.DispatchEvent(new CoreEvent<float>(EnumEventType.Load_EnterPercent, mTargetProgress * 0.01f));

        }
    }
}
