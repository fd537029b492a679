/*
 * Prepares and plays the panel's VideoPlayer, then closes the panel and runs an optional callback.
 * Init subscribes to the prepare and end events and starts preparing; once prepared, playback
 * starts and the skip button appears. Reaching the end and pressing skip share one path, which
 * runs once, closes the change animation, waits a second, removes the panel through UIManager or
 * destroys it directly, and then calls the callback.
 */
namespace Assets.Scripts.UI.Viewer.Video
{
    using System;
    using System.Collections;
    using UnityEngine;
    using UnityEngine.UI;
    using UDCore.UD.Unity;
    using Assets.Scripts.FrameWork.Managers;
    using UnityEngine.Video;

    public class VideoPanel : UIBase
    {
        public Button skipBtn;
        public VideoPlayer video;
        private Action finishCallBack;

        private void Awake()
        {
            // The skip button stays hidden until the video has been prepared.
            skipBtn.gameObject.SetActive(false);
            skipBtn.onClick.AddListener(OnClickSkip);
        }
        private void OnDestroy()
        {
            skipBtn.onClick.RemoveListener(OnClickSkip);
            video.loopPointReached -= OnVideFinished;
        }
        public void Init(string videoName, Action finish = null)
        {
            this.finishCallBack = finish;
            video.prepareCompleted += OnPrepareFinish;
            video.loopPointReached += OnVideFinished;
            this.finishCallBack = finish;
            video.Prepare();
        }
        /// <summary>
        /// 影片加载完毕
        /// </summary>
        /// <param name="player"></param>
        void OnPrepareFinish(VideoPlayer player)
        {
            Debug.Log("OnPrepareFinish");
            skipBtn.gameObject.SetActive(true);
            video.Play();
        }

        private void OnVideFinished(VideoPlayer player)
        {
            Debug.Log("OnVideFinished");
            OnClickSkip();     
        }

        /// <summary>
        /// 点击跳过
        /// </summary>
        private void OnClickSkip()
        {
            // skipBtn.enabled serves as a once-only guard: after the first skip or video end,
            // later calls return early.
            if (!skipBtn.enabled) return;
            skipBtn.enabled = false;
            StartCoroutine(DoSkip());
        }
        private IEnumerator DoSkip()
        {
            TSingleBehaviour<ManagerChangeAnimation>.Instance.Close();
            yield return new WaitForSeconds(1f);
            DoSkipEnd();
        }
        private void DoSkipEnd()
        {
            // A panel registered with UIManager is removed through it; otherwise only its
            // GameObject is destroyed.
            if(UIManager.Instance.GetUI(PanelViewName.VideoPanel) != null)
            {
                UIManager.Instance.DelUI(PanelViewName.VideoPanel);
            }
            else
            {
                Destroy(gameObject);
            }
            // The callback can still run after Destroy because Unity defers destruction to the end
            // of the frame.
            if (this.finishCallBack != null)
            {
                this.finishCallBack();
            }
        }
    }
}
