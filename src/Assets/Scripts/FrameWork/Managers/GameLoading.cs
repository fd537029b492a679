/*
 * Runs the loading screen: tip text with a page count and percent, plus a slider that eases toward
 * the reported progress. Load_EnterPercent events pass values into a BurstProgress buffer, and
 * Update polls that buffer. While a slider tween plays, polling pauses and resumes when the tween
 * completes. When total progress reaches 1, the tip timer and progress listener are removed, and
 * ET_LOADINGEND is sent after the last tween.
 */
using Assets.Scripts.Event;
using DG.Tweening;
using System.Text;
using UDCore.UD.Unity.Component;
using UDCore.UD.Single;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.UI;
using Assets.Scripts.Statistics;

namespace Assets.Scripts.FrameWork.Managers
{
    public class GameLoading : UIBase
    {
        public Slider progress;

        /// <summary>
        /// Tip text currently shown; when empty, ShowTip falls back to a default string.
        /// </summary>
        private string mCurrentShowTip = string.Empty;

        /// <summary>
        /// Seconds before the tip is picked a second time.
        /// </summary>
        private float mChangeTipTime = 3;

        public void Init()
        {
            // Without this subscription, no progress reaches mBurstProgress, so Init must run for
            // the screen to advance.
            EventMgr.Instance.AddEventListener<float>(EnumEventType.Load_EnterPercent, onLoadProgress);
            ChangeTipShow();
            // Invoke runs ChangeTipShow once after mChangeTipTime seconds; CancelInvoke in ShowTip
            // and OnDestroy drops it if still pending.
            Invoke("ChangeTipShow", mChangeTipTime);
        }

        public Text tipText;

        public Text loadingText;

        void Awake()
        {
            loadingText.text = TSingle<EmbedLanguageManager>.Instance.GetLanguageStr("embed_upgradetip");
            // Paired with the removal in OnDestroy; the event's bool shows or hides loadingText.
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Loading_ShowLoadWaring, onShowLoadWaring);
        }

        private void onShowLoadWaring(CoreEvent<bool> e)
        {
            if (loadingText != null)
                loadingText.gameObject.SetActive(e.Data);
        }

        StringBuilder viewBuilder = new StringBuilder();

        void ChangeTipShow()
        {
            mCurrentShowTip = TSingle<EmbedLanguageManager>.Instance.GetLoadTipStr();
            ShowTip();
        }

        void ShowTip()
        {
            // Before any progress data is taken, only the tip is shown, with "Loading" when no tip
            // string came back.
            if (mShowTargetProgress != null)
            {
                // The builder is cleared and reused on each call instead of being reallocated.
                viewBuilder.Remove(0, viewBuilder.Length);

                if (string.IsNullOrEmpty(mCurrentShowTip))
                {
                    mCurrentShowTip = TSingle<EmbedLanguageManager>.Instance.GetLanguageStr("loadingprogressview");
                }
                viewBuilder.Append(mCurrentShowTip);
                viewBuilder.AppendLine();
                viewBuilder.Append("(");
                viewBuilder.Append(mShowTargetProgress.curPage);
                viewBuilder.Append("/");
                viewBuilder.Append(mShowTargetProgress.totalPage);
                viewBuilder.Append(")");
                // Example: tip "T", curPage 2, totalPage 5, progress 0.456 gives "T", a newline,
                // then "(2/5)45%"; the int cast truncates rather than rounds.
                viewBuilder.Append((int)(mShowTargetProgress.progress * 100));
                viewBuilder.Append("%");

                if(tipText!=null)
                {
                    tipText.text = viewBuilder.ToString();
                }

                // Once overall loading is complete, no more tip swaps or progress events are
                // handled.
                if (mShowTargetProgress.totalprogress >= 1)
                {
                    CancelInvoke("ChangeTipShow");
                    EventMgr.Instance.RemoveEventListener<float>(EnumEventType.Load_EnterPercent, onLoadProgress);
                }
            }
            else
            {
                viewBuilder.Remove(0, viewBuilder.Length);
                if (string.IsNullOrEmpty(mCurrentShowTip))
                {
                    mCurrentShowTip = "Loading";
                }
                viewBuilder.Append(mCurrentShowTip);
                if (tipText != null)
                {
                    tipText.text = viewBuilder.ToString();
                }
            }
        }

        BurstProgress mBurstProgress = new BurstProgress();

        void onLoadProgress(CoreEvent<float> e)
        {
            SetProgress(e.Data);
        }

        void SetProgress(float num)
        {
            mBurstProgress.SetValue(num);
        }

        void Update()
        {
            if (NeedUpdate)
            {
                UpdateProgress();
            }
        }

        private bool NeedUpdate = true;
        void UpdateProgress()
        {
            if (mBurstProgress.HaveData)
            {
                // Polling stops until the tween's OnComplete sets this back, so only one slider
                // tween runs at a time.
                NeedUpdate = false;
                mShowTargetProgress = mBurstProgress.GetData;
                ShowTip();
                // Total progress is reported as a whole percent, e.g. 0.73 becomes 73.
                TSingle<StaticsManager>.Instance.Loading((int)(mShowTargetProgress.totalprogress * 100));
                if (mShowTargetProgress.totalprogress >= 1)
                {
                    // Forces the final tween to fill the slider before LoadEnd.
                    mShowTargetProgress.progress = 1;
                }
                mTweener = progress.DOValue(mShowTargetProgress.progress, 0.3f);
                mTweener.OnComplete(delegate ()
                {
                    // The end event is sent only after the bar finishes its last tween; otherwise
                    // polling resumes.
                    if (mShowTargetProgress.totalprogress >= 1)
                    {
                        LoadEnd();
                    }
                    else
                    {
                        NeedUpdate = true;
                    }
                });
            }
        }

        ProgressData mShowTargetProgress = null;

        Tweener mTweener = null;

        void LoadEnd()
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.ET_LOADINGEND, true));
        }

        void OnDestroy()
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Loading_ShowLoadWaring, onShowLoadWaring);
            CancelInvoke("ChangeTipShow");
            progress = null;
            viewBuilder = null;
            tipText = null;
            mShowTargetProgress = null;
        }
    }
}
