/*
 * Reports progress for a download that owns the whole bar: the download fraction maps onto 0 to
 * 100 and is sent as a 0 to 1 Load_EnterPercent event. Start hooks the progress and ready events
 * and then starts DownloadManager, and the ready event removes both hooks. No end callback or
 * later stage follows.
 */
using Assets.Scripts.Event;
using Assets.Scripts.UI;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.FrameWork.Managers.GameEntry
{
    public class SupplyLoadProgress
    {
        float mTargetProgress;
        float mCurProgress;

        float mDownLoadProgress = 100;

        public void Start()
        {
            mCurProgress = 0;
            mTargetProgress = 0;

            SetProgress();

            // Hooks go in before Init, so events raised during Init reach them.
            EventMgr.Instance.AddEventListener<float>(EnumEventType.DownLoadManager_Progress, onDownLoadProgress);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.DownLoadManager_ResReady, onDownLoadReady);

            DownloadManager.Instance.Init();
        }

        void onDownLoadProgress(CoreEvent<float> e)
        {
            float value = (float)e.Data;
            // Clamps the fraction to the range 0 to 1, keeping the target within 0 to 100.
            if (value <= 0)
            {
                value = 0;
            }
            else if (value >= 1)
            {
                value = 1;
            }

            // Example: 0.3 gives 0 + 100 * 0.3 = 30, which is sent as 0.3.
            mTargetProgress = mCurProgress + mDownLoadProgress * value;
            SetProgress();

        }


        void onDownLoadReady(CoreEvent<bool> e)
        {

            EventMgr.Instance.RemoveEventListener<float>(EnumEventType.DownLoadManager_Progress, onDownLoadProgress);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.DownLoadManager_ResReady, onDownLoadReady);

            // Sets the target to 100 but sends no event here, so the last percent shown comes from
            // the final progress event.
            mTargetProgress = mDownLoadProgress;
            mCurProgress = mTargetProgress;


        }


        void SetProgress()
        {


            EventMgr.Instance.DispatchEvent(new CoreEvent<float>(EnumEventType.Load_EnterPercent, mTargetProgress * 0.01f));

        }

    }
}
