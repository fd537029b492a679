/*
 * Holds the video panel for the rookie movie and raises RookieMoviePlayEnd with false when
 * playback ends. A second route raises the same event once an Animation clip's length has passed.
 */
using Assets.Scripts.Event;
using Assets.Scripts.UI.Viewer.Video;
using System.Collections;
using UDCore.UD.Unity;
using UnityEngine;

namespace Assets.Scripts.FrameWork.Managers.Component
{
    public class RooKieMoviePlayCtrl : MonoBehaviour
    {
        static RooKieMoviePlayCtrl mInstance;
        public static RooKieMoviePlayCtrl Instance
        {
            get
            {
                return mInstance;
            }
        }
        [HideInInspector]
        public Animation ani;

        public VideoPanel videoPanel;

        private void Awake()
        {
            // The static instance is whichever copy woke last, and Instance stays null until some
            // Awake has run.
            mInstance = this;
            videoPanel.Init("video_1", ()=> {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.RookieMoviePlayEnd, false));
            });
        }

        IEnumerator CloseAni()
        {
            // ani is hidden in the Inspector, so it must be assigned in code before this runs.
            yield return new WaitForSeconds(ani.clip.length);
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.RookieMoviePlayEnd, false));
        }


    }



}
