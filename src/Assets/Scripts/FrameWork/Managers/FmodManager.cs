/*
 * Plays music and sound effects through FMOD Studio, driven mostly by EventMgr events. Init
 * subscribes to the bank-loader's finish event and starts the loader. When that event arrives,
 * onInitFinish adds a StudioListener, loads the saved volumes, registers the audio listeners and
 * announces Fmod_Start_Finish. Looping effects and background music are kept in two dictionaries
 * keyed by event path, so they can be stopped or re-voiced later. One-shot effects are released
 * right after starting and are never stored. Every play path first calls LoadBank and does nothing
 * if the bank fails to load.
 */
using DG.Tweening;
using FMOD;
using FMOD.Studio;
using FMODUnity;
using UnityEngine;
using UDCore.UD.Unity;
using Assets.Scripts.GameStart;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Audio;
using System.Collections.Generic;
using System;

namespace Assets.Scripts.FrameWork.Managers
{
    /// <summary>
    /// 音乐、音效管理
    /// </summary>
    public class FmodManager : TSingleBehaviour<FmodManager>
    {        
        /// <summary>
        /// PlayerPrefs keys for the saved music and effect volumes, shared as statics so other code
        /// reads the same keys.
        /// </summary>
        public static string bgmVoulme = "bgmVoulme";
        public static string soundVoulme = "soundVoulme";
        /// <summary>
        /// Live volumes. They stay 1 until InitSet reads stored values, and the switch methods only
        /// ever set them to 0 or 1.
        /// </summary>
        private float mBgmVoulme = 1;
        private float mSoundVoulme = 1;
        /// <summary>
        /// Created in Init with auto-kill off and filled by DoTween. It is null before Init runs.
        /// </summary>
        private Sequence mTween;
        /// <summary>
        /// Path of the playing music event and its key in mEvents; null when no music is set.
        /// </summary>
        private string mCurBgAudio;
        private FModInit mLoadInit = new FModInit();
        /// <summary>
        /// Looping effects, one instance per path, so playing the same loop twice reuses a single
        /// instance instead of stacking copies.
        /// </summary>
        private Dictionary<string, EventInstance> mLoopAudioEvents = new Dictionary<string, EventInstance>();
        /// <summary>
        /// Music instances; their volume follows mBgmVoulme rather than mSoundVoulme.
        /// </summary>
        private Dictionary<string, EventInstance> mEvents = new Dictionary<string, EventInstance>();
        private FMODUnity.StudioListener mStudioListener;
        private static string defaultPassMusic = "event:/music/bgm_normal";
        /// <summary>
        /// 初始化音量设置
        /// </summary>
        private void InitSet()
        {
            // On first run the default of 1 is written, so the key exists on the next launch.
            if(PlayerPrefs.HasKey(bgmVoulme))
            {
                mBgmVoulme = PlayerPrefs.GetFloat(bgmVoulme);
            }
            else
            {
                PlayerPrefs.SetFloat(bgmVoulme,mBgmVoulme);
            }
            if (PlayerPrefs.HasKey(soundVoulme))
            {
                mSoundVoulme = PlayerPrefs.GetFloat(soundVoulme);
            }
            else
            {
                PlayerPrefs.SetFloat(soundVoulme, mSoundVoulme);
            }
        }
        //设置BGM开关
        public void SetBgmSwitch(bool isOpen)
        {
            if(isOpen)
            {
                mBgmVoulme = 1;
            }
            else
            {
                mBgmVoulme = 0;
            }

            // The new volume is saved, broadcast to listeners, then pushed to live music
            // instances. Looping effects are not touched here.
            PlayerPrefs.SetFloat(bgmVoulme, mBgmVoulme);
            EventMgr.Instance.DispatchEvent<float>(new CoreEvent<float>(EnumEventType.Audio_ChangeBGMVolume, mBgmVoulme));
            SetCurBgmVolume(mBgmVoulme);
        }        

        //设置音效开关
        public void SetSoundSwitch(bool isOpen)
        {
            if (isOpen)
            {
                mSoundVoulme = 1;
            }
            else
            {
                mSoundVoulme = 0;
            }

            PlayerPrefs.SetFloat(soundVoulme, mSoundVoulme);
            // Only stored loop instances are updated. One-shots already playing keep their volume,
            // and new ones read mSoundVoulme when they start.
            SetCurAudioVolume();
        }

        //添加播放按钮点击事件
        private void AddBtnClickEvent()
        {
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Audio_PlayBtnClickAudio, OnPlayBtnClick);
        }
        private void OnPlayBtnClick(CoreEvent<bool> e)
        {
            PlayAudio(AudioEventType.bankname_ui,AudioEventType.fx_generalclick);
        }

        /// <summary>
        /// 播放非循环音效
        /// </summary>
        /// <param name="oggname"></param>
        public void PlayAudio(string oggname)
        {
            // The name is mapped to a bank and event path; an unmapped or unconfirmed name logs an
            // error. A bank that fails to load is skipped without logging.
            var result = AudioBridging.GetChangeInfo(oggname);
            if (result!=null&&result.IsSure)
            {
                if (LoadBank(result.bank)==true)
                {
                    EventInstance _Instance = CreateInstance(result.eventpath);                    
                    _Instance.setVolume(mSoundVoulme);
                    _Instance.start();
                    // Releasing right after start lets FMOD finish playback and then free the
                    // instance, so nothing needs to be kept.
                    _Instance.release();
                }
            }
            else
            {
                Debug.LogError("播放音效失败：" + oggname);
            }
        }

        /// <summary>
        /// Returns the event's length in milliseconds from its description. It returns 0 for an
        /// empty name or an unloaded bank.
        /// </summary>
        public int PlayAudio(string bankname, string eventname)
        {           
            if (string.IsNullOrEmpty(bankname) || string.IsNullOrEmpty(eventname))
            {
                return 0;
            }

            if (LoadBank(bankname))
            {
                EventInstance _Instance = CreateInstance(eventname);
                _Instance.setVolume(mSoundVoulme);
                _Instance.start();

                EventDescription des;
                _Instance.getDescription(out des);
                int length;
                des.getLength(out length);
                _Instance.release();
                return length;
            }
            return 0;
        }

        //连击声音
        public void PlayCommboAudio(int num)
        {
            // Clamps the combo count to 13 and zero-pads single digits. For example, 7 gives
            // "UI_positive_07" and 20 becomes 13, giving "UI_positive_13". Zero or less plays
            // nothing.
            if(num >= 13)
            {
                num = 13;
            }

            if(num>0)
            {
                if (num < 10)
                {
                    PlayAudio(AudioEventType.bankname_sfx, "event:/ui/sfx/UI_positive_0" + num);
                }
                else
                {
                    PlayAudio(AudioEventType.bankname_sfx, "event:/ui/sfx/UI_positive_" + num);
                }
            }          
        }

        //设置当前循环音效的音量
        private void SetCurAudioVolume()
        {
            var enumerator = mLoopAudioEvents.GetEnumerator();
            while (enumerator.MoveNext())
            {
                enumerator.Current.Value.setVolume(mSoundVoulme);
            }
            enumerator.Dispose();
        }

        /// <summary>
        /// Returns a stored instance as-is without starting it; the caller sets the volume and
        /// starts it.
        /// </summary>
        private EventInstance GetLoopEventInstance(string eventpath)
        {
            if (mLoopAudioEvents.ContainsKey(eventpath))
            {
                return mLoopAudioEvents[eventpath];
            }
            EventInstance _Instance = CreateInstance(eventpath);
            mLoopAudioEvents.Add(eventpath, _Instance);
            return _Instance;
        }

        private void RemoveLoopEventInstance(string eventpath)
        {
            if (mLoopAudioEvents.ContainsKey(eventpath))
            {
                // IMMEDIATE cuts the loop without a fade. It is released and removed together, so
                // the dictionary never holds a freed handle.
                mLoopAudioEvents[eventpath].stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
                mLoopAudioEvents[eventpath].release();
                mLoopAudioEvents.Remove(eventpath);
            }
        }


        private void RemoveAllLoopEventInstance()
        {
            // The dictionary is cleared only after the loop, because removing entries while
            // enumerating would throw.
            var enumerator = mLoopAudioEvents.GetEnumerator();
            while (enumerator.MoveNext())
            {
                enumerator.Current.Value.stop(FMOD.Studio.STOP_MODE.IMMEDIATE);
                enumerator.Current.Value.release();
            }
            enumerator.Dispose();
            mLoopAudioEvents.Clear();
        }

        /// <summary>
        /// 播放循环音效
        /// </summary>
        /// <param name="oggname"></param>
        public void PlayAudioLoop(string oggname)
        {
            var result = AudioBridging.GetChangeInfo(oggname);
            if (result != null && result.IsSure)
            {
                if (LoadBank(result.bank) == true)
                {
                    // Starting an instance that is already playing restarts it, so repeated calls
                    // replay the same loop rather than layering copies.
                    EventInstance _Instance = GetLoopEventInstance(result.eventpath);
                    _Instance.setVolume(mSoundVoulme);
                    _Instance.start();
                }
            }
            else
            {
                Debug.LogError("播放音效失败：" + oggname);
            }

        }

        public void PlayAudioLoop(string bankname, string eventname)
        {
            if (string.IsNullOrEmpty(bankname) || string.IsNullOrEmpty(eventname))
            {
                return;
            }

            if (LoadBank(bankname))
            {
                EventInstance _Instance = GetLoopEventInstance(eventname);
                _Instance.setVolume(mSoundVoulme);
                _Instance.start();
            }
        }

        /// <summary>
        /// Only eventname is used for the lookup; bankname is ignored.
        /// </summary>
        public void StopAudioLoop(string bankname, string eventname)
        {
            if (string.IsNullOrEmpty(eventname))
            {
                return;
            }
            RemoveLoopEventInstance(eventname);
        }


        /// <summary>
        /// An unmapped name is ignored silently, unlike PlayAudioLoop, which logs.
        /// </summary>
        public void StopAudioLoop(string oggname)
        {
            var result = AudioBridging.GetChangeInfo(oggname);
            if (result != null && result.IsSure)
            {
                RemoveLoopEventInstance(result.eventpath);
            }
        }

        private void AddBattleAudioEvent()
        {
            EventMgr.Instance.AddEventListener<string>(EnumEventType.Audio_PlayGuestAudio, OnPlayGuestAudio);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Audio_ChanllegeFail, OnChallegeFailAudio);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Audio_ChanllegeSuccess, OnChallegeSuccessAudio);
        }

        /// <summary>
        /// e.Data is an event path inside the voice bank, played once at effect volume.
        /// </summary>
        private void OnPlayGuestAudio(CoreEvent<string> e)
        {
            if (LoadBank(AudioEventType.bankname_vo) == true)
            {
                EventInstance _Instance = CreateInstance(e.Data);
                _Instance.setVolume(mSoundVoulme);
                _Instance.start();
                _Instance.release();
            }
        }

        private void OnChallegeFailAudio(CoreEvent<bool> e)
        {
            PlayAudio(AudioEventType.bankname_ui,AudioEventType.fx_theme_lose);
        }

        private void OnChallegeSuccessAudio(CoreEvent<bool> e)
        {
            PlayAudio(AudioEventType.bankname_ui,AudioEventType.fx_theme_win);
        }
        /// <summary>
        /// 加载Bank
        /// </summary>
        /// <param name="bankname"></param>
        /// <returns></returns>
        public bool LoadBank(string bankname)
        {
            // Delegates to FModInit. A false result makes every caller skip playback.
            return mLoadInit.LoadBank(bankname);
        }

        public string GetCurBgAudio
        {
            get
            {
                return mCurBgAudio;
            }
        }

        /// <summary>
        /// A new path is created, stored, set to music volume and started. An existing entry is
        /// returned untouched.
        /// </summary>
        private EventInstance GetEventInstance(string eventpath)
        {
            if(mEvents.ContainsKey(eventpath))
            {
                return mEvents[eventpath];
            }
            EventInstance _Instance = CreateInstance(eventpath);
            mEvents.Add(eventpath, _Instance);
            _Instance.setVolume(mBgmVoulme);
            _Instance.start();
            return _Instance;
        }

        private void RemoveEventInstance(string eventpath)
        {
            if(string.IsNullOrEmpty(eventpath))
            {
                return;
            }
            if(mEvents.ContainsKey(eventpath))
            {
                // ALLOWFADEOUT lets the music end using the event's own fade, unlike loops, which
                // stop immediately.
                mEvents[eventpath].stop(FMOD.Studio.STOP_MODE.ALLOWFADEOUT);
                mEvents[eventpath].release();
                mEvents.Remove(eventpath);
            }         
        }

        //大厅使用
        private void SetCurBgmVolume(float bgmVoulme)
        {
            // Sets the given volume on every music instance. Fades pass each tweened value through
            // here.
            var enumerator = mEvents.GetEnumerator();
            while (enumerator.MoveNext())
            {
                enumerator.Current.Value.setVolume(bgmVoulme);
            }
            enumerator.Dispose();
        }



        private void AddHallEvent()
        {
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Audio_Enter_Hall, OnEnterHall);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Audio_Exsit_Hall, OnExsitHall);
            EventMgr.Instance.AddEventListener<string>(EnumEventType.Audio_PlayBGM, OnPlayBgm);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Audio_PauseBGM, OnPauseBgm);
            EventMgr.Instance.AddEventListener<float>(EnumEventType.Audio_BGMFadeIn, OnBgmFadeIn);
            EventMgr.Instance.AddEventListener<float>(EnumEventType.Audio_BGMFadeOut, OnBgmFadeOut);
        }

        private void OnBgmFadeOut(CoreEvent<float> e)
        {
            // Fades the instances from mBgmVoulme to 0 over e.Data seconds. mBgmVoulme itself
            // stays unchanged, so a later fade-in returns to it. For example, with volume 1 and 2
            // seconds, the level is 0.5 at 1s and 0 at 2s.
            DoTween(mBgmVoulme,0, e.Data);
        }

        private void OnBgmFadeIn(CoreEvent<float> e)
        {
            DoTween(0, mBgmVoulme, e.Data);
        }

        private void OnPlayBgm(CoreEvent<string> e)
        {
            // An empty path stops the current music and clears mCurBgAudio.
            if(string.IsNullOrEmpty(e.Data))
            {
                RemoveEventInstance(mCurBgAudio);
                mCurBgAudio = null;
                return;
            }
            // Asking for the music already playing does nothing, so it isn't restarted. Any other
            // path replaces the previous music.
            if (string.IsNullOrEmpty(mCurBgAudio) || (!string.IsNullOrEmpty(mCurBgAudio)&& !mCurBgAudio.Equals(e.Data)))
            {
                RemoveEventInstance(mCurBgAudio);
                mCurBgAudio = e.Data;
                if (LoadBank(AudioEventType.bankname_bgm01) == true)
                {
                    EventInstance _Instance = GetEventInstance(mCurBgAudio);
                    _Instance.setVolume(mBgmVoulme);
                    _Instance.start();
                }
            }          
        }

        private void OnPauseBgm(CoreEvent<bool> e)
        {
            if (string.IsNullOrEmpty(mCurBgAudio))
            {
                return;
            }
            // e.Data true pauses the current music and false resumes it.
            EventInstance _Instance = GetEventInstance(mCurBgAudio);
            _Instance.setPaused(e.Data);
        }

        private void OnEnterHall(CoreEvent<bool> e)
        {
            // Entering the hall stops all loops, then takes the music from the chapter table keyed
            // by the player's currentShop. The path is dispatched as Audio_PlayBGM, so OnPlayBgm
            // does the switch. With no player or no matching entry, the music is left unchanged.
            RemoveAllLoopEventInstance();
            if (GameDataManager.Instance.GetDataPlayer!=null)
            {
                if (Class_chapter.Data.ContainsKey(GameDataManager.Instance.GetDataPlayer.currentShop.ToString()))
                {
                    string path = Class_chapter.Data[GameDataManager.Instance.GetDataPlayer.currentShop.ToString()].BackgroundMusic;
                    EventMgr.Instance.DispatchEvent<string>(new CoreEvent<string>(EnumEventType.Audio_PlayBGM, path));
                }
            }
        }

        private void OnExsitHall(CoreEvent<bool> e)
        {
            RemoveAllLoopEventInstance();
        }

        /// <summary>
        /// 背景音乐音量渐变
        /// </summary>
        /// <param name="starNum"> 初始音量</param>
        /// <param name="endNum">结束音量</param>
        /// <param name="duration">过渡时长</param>
        /// <param name="endCallBack">回调</param>
        protected void DoTween(float starNum, float endNum, float duration, Action endCallBack = null)
        {         
            // DOTween.To moves a value from starNum to endNum over duration seconds and pushes
            // each step into SetCurBgmVolume.
            var tween = DOTween.To(delegate (float value)
            {
                SetCurBgmVolume(value);
            }, starNum, endNum, duration).OnComplete(
                delegate ()
                {
                    if (endCallBack != null)
                    {
                        endCallBack();
                    }
                });
            // Appended to mTween, which exists only after Init.
            mTween.Append(tween);
        }

        public void Init()
        {
            // The listener is registered before mLoadInit.Start, so the finish event can't be
            // missed if loading completes at once.
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.Fmod_Init_Finish, onInitFinish);
            mLoadInit.Start();
            mTween = DOTween.Sequence();
            mTween.SetAutoKill(false);
        }

        private void onInitFinish(CoreEvent<bool> e)
        {
            // Unsubscribes first, so the setup below runs once.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Fmod_Init_Finish, onInitFinish);
            CreateComponent();
            RuntimeUtils.EnforceLibraryOrder();
            InitSet();
            AddHallEvent();
            AddBattleAudioEvent();
            AddBtnClickEvent();
            // Announced only after all audio listeners are registered.
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.Fmod_Start_Finish, true));
        }

        private void CreateComponent()
        {
            // Reuses a StudioListener already on the object and adds one otherwise.
            mStudioListener = transform.GetComponent<FMODUnity.StudioListener>();
            if(mStudioListener == null)
            {
                mStudioListener=gameObject.AddComponent<FMODUnity.StudioListener>();
            }
        }

        private void OnDestroy()
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Audio_PlayBtnClickAudio, OnPlayBtnClick);
            EventMgr.Instance.RemoveEventListener<string>(EnumEventType.Audio_PlayGuestAudio, OnPlayGuestAudio);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Audio_ChanllegeFail, OnChallegeFailAudio);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Audio_ChanllegeSuccess, OnChallegeSuccessAudio);

            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Audio_Enter_Hall, OnEnterHall);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Audio_Exsit_Hall, OnExsitHall);

            // Also removed here in case the object is destroyed before loading finishes.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Fmod_Init_Finish, onInitFinish);

            EventMgr.Instance.RemoveEventListener<string>(EnumEventType.Audio_PlayBGM, OnPlayBgm);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.Audio_PauseBGM, OnPauseBgm);

            EventMgr.Instance.RemoveEventListener<float>(EnumEventType.Audio_BGMFadeIn, OnBgmFadeIn);
            EventMgr.Instance.RemoveEventListener<float>(EnumEventType.Audio_BGMFadeOut, OnBgmFadeOut);
        }

        /// <summary>
        /// On an empty path or an exception from RuntimeManager, returns the field result, a
        /// default handle, so callers always receive a value.
        /// </summary>
        private EventInstance CreateInstance(string eventPath)
        {
            EventInstance instance;
            if (!string.IsNullOrEmpty(eventPath))
            {
                try
                {
                    instance = RuntimeManager.CreateInstance(eventPath);
                }
                catch (Exception e)
                {
                    Debug.LogError(e.ToString());
                    return result;
                }
            }
            else
            {
                return result;
            }

            return instance;
        }

        /// <summary>
        /// Stops and releases only looping effects; music in mEvents keeps playing.
        /// </summary>
        public override void Clear ()
        {
            RemoveAllLoopEventInstance();
        }

        /// <summary>
        /// Default handle returned by CreateInstance when an instance can't be created.
        /// </summary>
        private EventInstance result = new EventInstance();
    }
}
