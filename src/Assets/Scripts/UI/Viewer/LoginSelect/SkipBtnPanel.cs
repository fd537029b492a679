/*
 * Skip button shown over the rookie movie, which ends playback early and reports it as finished
 * through the event system.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Component;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.UI;
namespace Assets.Scripts.UI.Viewer.LoginSelect
{
    public class SkipBtnPanel : UIBase
    {
        public Button skipBtn;
        // Use this for initialization
        void Awake()
        {
            skipBtn.enabled = true;
            skipBtn.onClick.AddListener(OnClickSkip);
        }
    
        /// <summary>
        /// Removes the listener that Awake added.
        /// </summary>
        void OnDestroy()
        {
            skipBtn.onClick.RemoveListener(OnClickSkip);
        }

        void OnClickSkip()
        {
            // Disabled first so a repeated click cannot run the skip twice. Animation and
            // coroutines are stopped only when ani exists, but RookieMoviePlayEnd is dispatched
            // with true in every case.
            skipBtn.enabled = false;
            UIManager.Instance.DelUI(PanelViewName.SkipBtnPanel);
            if (RooKieMoviePlayCtrl.Instance.ani != null)
            {
                RooKieMoviePlayCtrl.Instance.ani.Stop();
                RooKieMoviePlayCtrl.Instance.StopAllCoroutines();
            }
           
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.RookieMoviePlayEnd, true));
        }
    }
}
