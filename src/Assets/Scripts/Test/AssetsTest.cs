/*
 * Steps through every entry of a resource list and asks the pool manager to spawn each one, as a
 * loading test started from an on-screen button. Start parses the list, listens for the load-ready
 * event and initialises the pool. The button arms the run. Update then starts one load each time
 * mLoadSuccess is set, and every finished, skipped or failed load sets it again after advancing
 * mCurIndex.
 */
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Event;
using System.Collections.Generic;
using UDCore.UD.Unity;
using UDCore.UD.Unity.Data;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Test
{
    public class AssetsTest : MonoBehaviour
    {
        public TextAsset ResourceList;
        public Text TipText;
        private List<ResourcesMsg> resourcesMsgs;

        private bool isRuning;
        private int mResourceCount;
        private int mCurIndex;
        /// <summary>
        /// Works as a one-shot go signal: Update clears it before calling LoadNext, so only one
        /// load starts per signal, and once the index passes the last entry it stays false and the
        /// loop stops.
        /// </summary>
        private bool mLoadSuccess;

        private void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }

        // Use this for initialization
        void Start()
        {
            ResourcesMsgList rml = new ResourcesMsgList();
            rml.InitData(ResourceList.bytes);

            resourcesMsgs = rml.AllMsg;
            mResourceCount = resourcesMsgs.Count;

            TipText.text = "等待初始化...";
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.LoadManager_LoadReady, OnLoadReady);
            TSingleBehaviour<PoolManager>.Instance.Init();
        }

        private void OnLoadReady(CoreEvent<bool> e)
        {
            // The handler removes itself, so the ready text is set only once even if the event is
            // raised again.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.LoadManager_LoadReady, OnLoadReady);
            TipText.text = "初始化完成...";
        }

        private void OnGUI()
        {

            if (GUI.Button(new Rect(10, 300, 100, 100), "开始测试"))
            {
                Test();
            }
        }

        private void Test()
        {
            if (!isRuning)
            {
                isRuning = true;
                mCurIndex = 0;
                mLoadSuccess = true;
            }
        }

        private void LoadNext()
        {
            if (mCurIndex < mResourceCount)
                LoadSource(resourcesMsgs[mCurIndex]);
            else
                mLoadSuccess = false;
        }

        private void LoadSource(ResourcesMsg msg)
        {
            // Null entries and scene files ending in .unity are never spawned; they just advance
            // the index and re-arm Update for the next entry.
            if (msg == null || (msg != null && msg.Path.EndsWith(".unity")))
            {
                mCurIndex++;
                mLoadSuccess = true;
                return;
            }

            try
            {
                // The callback advances the index, not this call, so the next load waits until
                // this spawn reports back.
                TSingleBehaviour<PoolManager>.Instance.SpawnAsync(msg.Name, msg.Name, null, false, (o) =>
                {
                    mCurIndex++;
                    mLoadSuccess = true;
                });
            }
            catch (System.Exception e)
            {
                Debug.LogError(e.ToString());
                mCurIndex++;
                mLoadSuccess = true;
            }
           
        }

        // Update is called once per frame
        void Update()
        {
            if (mLoadSuccess)
            {
                mLoadSuccess = false;
                TipText.text = (mCurIndex + 1).ToString() + "/" + mResourceCount;
                LoadNext();
            }
        }
    }
}
