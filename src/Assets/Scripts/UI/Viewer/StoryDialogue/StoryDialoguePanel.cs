/*
 * Runs one story dialogue sequence on a UI panel: InitData loads a list of dialogue steps, starts
 * an opening transition and shows the first step, and each tap on the next button shows the
 * following one. The opening and closing transitions come in two forms chosen by isBkFadeIn: an
 * Animation clip pair driven by coroutines, or a Spine animation pair driven by completion
 * handlers. The shared flag changeFadeEnd is false while any transition or background change is
 * running, and the next and skip handlers ignore clicks until it turns true. When the steps run
 * out or skip is pressed, OnFinish either reports the story to the server and waits for its reply,
 * or goes straight to FadeOut. FadeOut restores the previous music and asks UIManager to remove
 * the panel, and OnDestroy broadcasts a closed event carrying the story id and flags.
 */
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.GameServer.Content.StoryFinish;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.UI.Enum;
using Spine.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UDCore.UD;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using Assets.Scripts.GameServer;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.Utils;

namespace Assets.Scripts.UI.Viewer.StoryDialogue
{
    public class StoryDialoguePanel : UIBase
    {
        /// <summary>
        /// Clip names on changePicAnim, one picked at random for each background change, so it must
        /// hold at least one name whenever a second, different background is shown.
        /// </summary>
        public List<string> _lsChangePicFadeNames = new List<string>();

        public GameObject LeftPlayerRoot;
        public GameObject RightPlayerRoot;
        public Image BgPicture;
        public Image tempPicture;
        public Text DialogueTxt;
        public GameObject LeftName;
        public Text LeftRoleName;
        public GameObject RightName;
        public Text RightRoleName;
        public GameObject NextButton;
        public GameObject DialogueMain;
        public Image FigureMain;
        public GameObject dialogBK;
        public GameObject narrationBK;
        public Color32 dialogColor;
        public Color32 narrationColor;
        public Button skipBtn;

        public GameObject mainBox;
        public GameObject fadeBox;
        public GameObject dialogBox;
        public Animation anim;
        public string fadeIn;
        public string fadeOut;
        public string bkfadeIn;
        public string bkfadeOut;
        public Animation changePicAnim;

        public SkeletonGraphic fadeInSpine;
        public string spineFadeIn;
        public string spineFadeOut;
        //剧情CG结束
        private bool changeFadeEnd;

        /// <summary>
        /// Sound of a step shown while a transition runs; the end of the opening transition plays
        /// it.
        /// </summary>
        private string soundEffectRes;

        /// <summary>
        /// Queue of remaining steps; PlayAction consumes it from the front.
        /// </summary>
        private List<DataStoryDialogue> mData;
        //剧情对话id
        private int mStoryID;

        private bool mNeedTouchRookie;
        private bool mNeedSaveState;

        //是否跳过
        private bool isSkip;

        private Vector3 mLeftDefaultScale = new Vector3(0.850f, 0.850f, 0.850f);
        private Vector3 mRightDefaultScele = new Vector3(-0.850f, 0.850f, 0.850f);
        private Vector3 mLeftNormalScale = Vector3.one;
        private Vector3 mRightNormalScale = new Vector3(-1, 1, 1);

        /// <summary>
        /// Sprite now shown as background, compared by reference in RefreshDialoguePic to detect a
        /// change.
        /// </summary>
        private Sprite curPicRes;

        private Action loadFinishCall;
        private Action fadeoutFinishCall;

        /// <summary>
        /// Default background path, used when a step gives no image of its own.
        /// </summary>
        private string mstoryBkRes;

        /// <summary>
        /// Music that was playing before the story track, kept so ResumeBgm can bring it back.
        /// </summary>
        private string curBGM;
        private string storyBGM;

        /// <summary>
        /// Selects both the transition implementation (coroutine or Spine) and which clip names
        /// FadeInName and FadeOutName return.
        /// </summary>
        private bool isBkFadeIn;

        //Cg开始时间
        private int startCGTime;
        //Cg结束时间
        private int finishCGTime;

        /// <summary>
        /// Sum of the values from LoadStoryFouceTime events, subtracted from the elapsed server
        /// time when the story is reported.
        /// </summary>
        private int focusTime;

        // Use this for initialization
        private void Start()
        {
            // Both handlers are removed again in OnDestroy.
            EventTriggerListener.Get(NextButton).onClick += OnNext;
            skipBtn.onClick.AddListener(OnClickSkip);
        }

        public override EnumUILayer Layer { get { return EnumUILayer.Rookie; } }

        /// <summary>
        /// Opening transition: hides the content, raises the cover, fades music out, then swaps
        /// music, runs the load callback, reveals the content, lowers the cover and only then
        /// allows input.
        /// </summary>
        private IEnumerator OnFadeIn()
        {
            changeFadeEnd = false;
            mainBox.SetActive(false);
            fadeBox.SetActive(true);
            anim.Play(FadeInName);
            EventMgr.Instance.DispatchEvent(new CoreEvent<float>(EnumEventType.Audio_BGMFadeOut, 1));
            // Holds for the clip length plus half a second, e.g. a 1.2 s clip keeps the cover up
            // for 1.7 s before the music and content switch.
            yield return new WaitForSeconds(anim[FadeInName].length + 0.5f);
            PlayStoryBgm();
            EventMgr.Instance.DispatchEvent(new CoreEvent<float>(EnumEventType.Audio_BGMFadeIn, 1));
            if (loadFinishCall != null)
            {
                loadFinishCall();
                // Cleared after the call so the callback runs at most once.
                loadFinishCall = null;
            }
            mainBox.SetActive(true);
            anim.Play(FadeOutName);
            yield return new WaitForSeconds(anim[FadeOutName].length);
            fadeBox.SetActive(false);
            changeFadeEnd = true;
            //此处播放音效时因为当时还未隐藏最前屏蔽page所以实际页面点击事件暂时被覆盖导致，播放完成回调函数无法正常调用故在此设置一个标记用于开场cg结束播放
            RefreshSoundEffect(soundEffectRes);
            yield return 0;
        }

        /// <summary>
        /// Spine form of the opening transition, split across DoInSpineInEnd and DoInSpineOutEnd;
        /// each handler removes itself first so it fires once and the next stage can subscribe on
        /// the same animation state.
        /// </summary>
        private void DoSpineFadeIn()
        {
            changeFadeEnd = false;
            mainBox.SetActive(false);
            fadeBox.SetActive(true);
            // The handler is attached before SetAnimation so the completion of this clip reaches
            // it.
            fadeInSpine.AnimationState.Complete += DoInSpineInEnd;
            fadeInSpine.AnimationState.SetAnimation(0, spineFadeIn, false);
            EventMgr.Instance.DispatchEvent(new CoreEvent<float>(EnumEventType.Audio_BGMFadeOut, 1));
        }

        private void DoInSpineInEnd(Spine.TrackEntry trackentry)
        {
            fadeInSpine.AnimationState.Complete -= DoInSpineInEnd;
            PlayStoryBgm();
            EventMgr.Instance.DispatchEvent(new CoreEvent<float>(EnumEventType.Audio_BGMFadeIn, 1));
            if (loadFinishCall != null)
            {
                loadFinishCall();
                loadFinishCall = null;
            }
            mainBox.SetActive(true);
            fadeInSpine.AnimationState.Complete += DoInSpineOutEnd;
            fadeInSpine.AnimationState.SetAnimation(0, spineFadeOut, false);
        }

        private void DoInSpineOutEnd(Spine.TrackEntry trackentry)
        {
            fadeInSpine.AnimationState.Complete -= DoInSpineOutEnd;
            fadeBox.SetActive(false);
            changeFadeEnd = true;
            //此处播放音效时因为当时还未隐藏最前屏蔽page所以实际页面点击事件暂时被覆盖导致，播放完成回调函数无法正常调用故在此设置一个标记用于开场cg结束播放
            RefreshSoundEffect(soundEffectRes);
        }

        /// <summary>
        /// Skip ends the story at once with isSkip set, but only when no transition or picture
        /// change is running.
        /// </summary>
        private void OnClickSkip()
        {
            //点击跳过要注意换图期间不能跳过
            if (changeFadeEnd)
            {
                // Raises the cover so the content is hidden while the server reply or fade-out is
                // pending.
                fadeBox.SetActive(true);
                isSkip = true;
                OnFinish();
            }
        }


        private void OnNext(GameObject go)
        {
            if (changeFadeEnd)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                PlayAction();
            }
        }

        /// <summary>
        /// With save state on, computes time spent, stops counting focus time and sends the finish
        /// message; the fade-out then waits for the server reply. E.g. start 1000, finish 1090 and
        /// focus 30 give staySeconds 60.
        /// </summary>
        private void OnFinish()
        {
            if (mNeedSaveState)
            {
                finishCGTime = Util.GetCurServerTime;
                EventMgr.Instance.RemoveEventListener<int>(EnumEventType.LoadStoryFouceTime, OnStoryFouceTime);
                // The reply handler is registered before the message is sent, so it is in place
                // when the response arrives.
                TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_StoryFinish, OnRegisterStoryFinish);

                Data_C2S_StoryFinish data = new Data_C2S_StoryFinish();
                data.storyId = mStoryID;
                data.skip = isSkip;
                data.staySeconds = finishCGTime- startCGTime- focusTime;

                TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_StoryFinish(data));
                // Counters are reset so a later report starts from zero.
                focusTime = 0;
                finishCGTime = 0;
                startCGTime = 0;
            }
            else
            {
                 FadeOut();
            }
        }

        /// <summary>
        /// Server reply to the finish message: removes its own registration so it runs once, then
        /// starts the closing transition; the reply data is not read.
        /// </summary>
        public void OnRegisterStoryFinish(IData tempData)
        {
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_StoryFinish, OnRegisterStoryFinish);

            FadeOut();
        }

        private void OnStoryFouceTime(CoreEvent<int> e)
        {
            focusTime += e.Data;
        }

        /// <summary>
        /// Reports the closing of the panel; IsSkip is true after a skip and false after the last
        /// step was passed.
        /// </summary>
        private void OnDestroy()
        {
            skipBtn.onClick.RemoveListener(OnClickSkip);
            EventTriggerListener.Get(NextButton).onClick -= OnNext;
            DataDialogueEvent tempData = new DataDialogueEvent();
           
            tempData.FinishDialogueID = mStoryID;
            tempData.NeedTouchRookie = mNeedTouchRookie;
            tempData.NeedSaveState = mNeedSaveState;
            tempData.IsSkip = isSkip;
            EventMgr.Instance.DispatchEvent(new CoreEvent<DataDialogueEvent>(EnumEventType.ET_DIALOGUECLOSED, tempData));
        }


        /// <summary>
        /// callback runs when the opening transition has covered the screen and endcallback when
        /// the closing one has; with a null dialogue the step list is empty, so the final
        /// PlayAction goes straight to OnFinish and, with save state off, to FadeOut.
        /// </summary>
        public void InitData(DataOneDialogue dialogue, Action callback, Action endcallback)
        {
           
            loadFinishCall = callback;
            fadeoutFinishCall = endcallback;
            if (dialogue != null)
            {
                mData = dialogue.Datas;
                mStoryID = dialogue.StoryID;
                mNeedTouchRookie = dialogue.NeedTouchRookie;
                mNeedSaveState = dialogue.NeedSaveState;
                storyBGM = dialogue.StoryBGM;
                isBkFadeIn = dialogue.isBkFadeIn;
                mstoryBkRes = dialogue.Bg_Res;
                // On a fresh panel curPicRes is still null, so this first background is set
                // directly without the change animation.
                RefreshDialoguePic(dialogue.Bg_Res);

                if (mNeedSaveState)
                {
                    // Focus time is counted and the start time recorded only for stories that
                    // report to the server.
                    EventMgr.Instance.AddEventListener<int>(EnumEventType.LoadStoryFouceTime, OnStoryFouceTime);
                    startCGTime = Util.GetCurServerTime;
                }
            }
            else
            {
                mData = new List<DataStoryDialogue>();
                mStoryID = -1;
                mstoryBkRes = string.Empty;
                mNeedTouchRookie = false;
                mNeedSaveState = false;
                storyBGM = string.Empty;
                isBkFadeIn = false;
            }

          
            // Both branches set changeFadeEnd to false before returning, so the step shown by
            // PlayAction below has its sound deferred.
            if (isBkFadeIn)
            {
                StartCoroutine(OnFadeIn());
            }
            else
            {
                DoSpineFadeIn();
            }
          
            // The first step is shown right away, behind the transition cover.
            PlayAction();
        }

        /// <summary>
        /// In both the opening and closing sequences the "in" clip covers the screen and the "out"
        /// clip uncovers it.
        /// </summary>
        private string FadeInName { get { return !isBkFadeIn ? fadeIn : bkfadeIn; } }
        private string FadeOutName { get { return !isBkFadeIn ? fadeOut : bkfadeOut; } }


        /// <summary>
        /// "0" or empty pauses the music and clears curBGM, "1" keeps the current music, and any
        /// other value is a track to play, after saving the current track in curBGM.
        /// </summary>
        private void PlayStoryBgm()
        {
            if (storyBGM == "0" || string.IsNullOrEmpty(storyBGM))
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PauseBGM, true));
                curBGM = string.Empty;
            }
            else if (storyBGM == "1")
            {

            }
            else
            {
                curBGM = TSingleBehaviour<FmodManager>.Instance.GetCurBgAudio;
                EventMgr.Instance.DispatchEvent(new CoreEvent<string>(EnumEventType.Audio_PlayBGM, storyBGM));
            }
        }

        /// <summary>
        /// Mirrors PlayStoryBgm: unpauses, leaves the music alone, or plays the saved track and
        /// clears it.
        /// </summary>
        private void ResumeBgm()
        {
            if (storyBGM == "0" || string.IsNullOrEmpty(storyBGM))
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PauseBGM, false));           
            }
            else if (storyBGM == "1")
            {

            }
            else
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<string>(EnumEventType.Audio_PlayBGM, curBGM));
                curBGM = string.Empty;
            }
        }
        /// <summary>
        /// 剧情进行
        /// </summary>
        private void PlayAction()
        {
            // Shows the front step and drops it; with none left the story ends as not skipped.
            if (mData.Count > 0)
            {
                Refresh(mData[0]);
                mData.RemoveAt(0);
            }
            else
            {                 
                fadeBox.SetActive(true);
                isSkip = false;
                OnFinish();           
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="data"></param>
        private void Refresh(DataStoryDialogue data)
        {
            // Type 1 uses the dialogue layout with portraits, names and text box; any other value
            // shows one full figure image instead.
            if (data.DialogueType == 1)
            {
                DialogueMain.SetActive(true);
                RefreshLeftPlayer(data.LeftPlayer);
                RefreshRightPlayer(data.RightPlayer);
                RefreshDialogueText(data);

                FigureMain.gameObject.SetActive(false);
                if (!string.IsNullOrEmpty(data.DialogueImage))
                {
                    RefreshDialoguePic(data.DialogueImage);
                }
                else
                {
                    if (string.IsNullOrEmpty(mstoryBkRes))
                        RefreshDialoguePic(mstoryBkRes);
                }
             
            }
            else
            {
                // Falls back to the story background when the step has no image.
                var bkresPath = String.IsNullOrEmpty(data.DialogueImage) ? mstoryBkRes : data.DialogueImage;
                DialogueMain.SetActive(false);
                FigureMain.gameObject.SetActive(true);
                FigureMain.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(bkresPath, PanelViewName.StoryDialoguePanel, typeof(Sprite), false) as Sprite;
                FigureMain.SetNativeSize();
            
            }
            // Sound plays now only when no transition is running; otherwise it is stored for the
            // end of the opening transition.
            if (changeFadeEnd)
            {          
                RefreshSoundEffect(data.SoundEffect);
            }
            else
            {
                soundEffectRes = data.SoundEffect;
            }
        }

        private void RefreshSoundEffect(string sound)
        {
            if (!string.IsNullOrEmpty(sound))
            {
                TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, sound);
            }
        }

        private void RefreshLeftPlayer(DataDialoguePlayer player)
        {
            if (player != null)
            {
                LeftPlayerRoot.SetActive(true);
                RefreshAvatar(player, LeftPlayerRoot, true);
                RefreshPlayerName(LeftName, LeftRoleName, player.PlayerName);
            }
            else
            {
                LeftPlayerRoot.SetActive(false);
                LeftName.SetActive(false);
            }
        }


        private void RefreshRightPlayer(DataDialoguePlayer player)
        {
            if (player != null)
            {
                RightPlayerRoot.SetActive(true);
                RefreshAvatar(player, RightPlayerRoot, false);
                RefreshPlayerName(RightName, RightRoleName, player.PlayerName);
            }
            else
            {
                RightPlayerRoot.SetActive(false);
                RightName.SetActive(false);
            }
        }


        /// <summary>
        /// Keeps the existing Spine child when its object name equals the wanted avatar, so
        /// consecutive lines by the same character only change animation; otherwise the old one is
        /// destroyed and a new one is spawned from the pool.
        /// </summary>
        private void RefreshAvatar(DataDialoguePlayer player, GameObject root, bool isleft)
        {

            DialogueSpinePlayer playerSpine = root.GetComponentInChildren<DialogueSpinePlayer>();
            if (playerSpine != null && !playerSpine.name.Equals(player.Avatar))
            {
                // Destroyed immediately so the old avatar is gone before a new one is added under
                // the same root.
                GameObject.DestroyImmediate(playerSpine.gameObject);
                playerSpine = null;
            }
            if (playerSpine == null && !string.IsNullOrEmpty(player.Avatar))
            {
                var go = TSingleBehaviour<PoolManager>.Instance.Spawn(player.Avatar, PanelViewName.StoryDialoguePanel, typeof(GameObject), true) as GameObject;
                if (go != null)
                {
                    // The object name is what the name check above compares on the next step.
                    go.name = player.Avatar;
                    go.transform.SetParent(root.transform, false);
                    playerSpine = go.GetComponent<DialogueSpinePlayer>();
                    if (playerSpine == null)
                    {
                        // Pooled objects without the player component get one added so the
                        // animation call below works.
                        playerSpine = go.AddComponent<DialogueSpinePlayer>();
                    }
                }
            }
            if (playerSpine != null && player.AnimationName != null && player.AnimationName.Length > 0)
            {
                playerSpine.PlayAnimation(player.AnimationName);
            }
        }


        private void RefreshPlayerName(GameObject root, Text target, string value)
        {
            // An empty name hides the name box and clears its text.
            if (string.IsNullOrEmpty(value))
            {
                target.text = "";
                root.SetActive(false);
            }
            else
            {
                root.SetActive(true);
                target.text = value;
            }
        }

        private void RefreshDialogueText(DataStoryDialogue data)
        {
            // Narration style is used when neither side has a named player; a named player on
            // either side gives the dialogue style.
            if ((data.LeftPlayer == null || string.IsNullOrEmpty(data.LeftPlayer.PlayerName)) && (data.RightPlayer == null || string.IsNullOrEmpty(data.RightPlayer.PlayerName)))
            {
                DialogueTxt.color = narrationColor;
                narrationBK.SetActive(true);
                dialogBK.SetActive(false);
            }
            else
            {
                DialogueTxt.color = dialogColor;
                narrationBK.SetActive(false);
                dialogBK.SetActive(true);
            }
            DialogueTxt.text = data.DialogueText;
        }


        /// <summary>
        /// Empty path or failed load hides both pictures and clears curPicRes; the same sprite does
        /// nothing; the first sprite goes straight to BgPicture; a different sprite is shown on
        /// tempPicture and cross-faded by OnChangePic.
        /// </summary>
        private void RefreshDialoguePic(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                curPicRes = null;
                BgPicture.gameObject.SetActive(false);
                tempPicture.gameObject.SetActive(false);
                return;
            }
            var img = TSingleBehaviour<PoolManager>.Instance.Spawn(path, PanelViewName.StoryDialoguePanel, typeof(Sprite), false) as Sprite;
            if (img == null)
            {
                curPicRes = null;
                BgPicture.gameObject.SetActive(false);
                tempPicture.gameObject.SetActive(false);
            }
            else if (curPicRes != img)
            {
                BgPicture.gameObject.SetActive(true);
                if (curPicRes == null)
                {
                    BgPicture.sprite = img;
                    BgPicture.SetNativeSize();
                    tempPicture.gameObject.SetActive(false);
                }
                else
                {
                    // tempPicture shows the new sprite over the old one while the change clip
                    // plays.
                    tempPicture.gameObject.SetActive(true);
                    ChangePicAnim();
                }
                // Set after the coroutine has started; the coroutine reads it only after its wait,
                // when it already holds the new sprite.
                curPicRes = img;
                tempPicture.sprite = img;
                tempPicture.SetNativeSize();
            }
        }

        public void ChangePicAnim()
        {
            StartCoroutine(OnChangePic());
        }



        /// <summary>
        /// Blocks input and hides the text box for the length of a randomly chosen clip, then moves
        /// the new sprite onto BgPicture and hides tempPicture.
        /// </summary>
        private IEnumerator OnChangePic()
        {
            //一开始不能点击
            changeFadeEnd = false;
            // Random.Range with ints excludes the upper bound, so a list of 3 names gives an index
            // from 0 to 2.
            string name = _lsChangePicFadeNames[UnityEngine.Random.Range(0, _lsChangePicFadeNames.Count)];
            changePicAnim.Play(name);
            //换图时隐藏下方文字框 优化换图表现
            dialogBox.SetActive(false);
            yield return new WaitForSeconds(changePicAnim[name].length);
            //换图完成将最初前景图设置好以防之后图片层级错误如换图时衔接错误
            BgPicture.sprite = curPicRes;
            BgPicture.SetNativeSize();

            tempPicture.gameObject.SetActive(false);
            dialogBox.SetActive(true);
            //结束点击
            changeFadeEnd = true;
        }

        /// <summary>
        /// Closing transition in the same form as the opening one.
        /// </summary>
        public void FadeOut()
        {
            if (isBkFadeIn)
            {
                StartCoroutine(OnFadeOut());
            }
            else
            {
                DoSpineFadeOut();
            }
        }

        /// <summary>
        /// Reverse of OnFadeIn: covers the screen, runs the end callback, restores the previous
        /// music, hides the content, uncovers, then removes the panel.
        /// </summary>
        private IEnumerator OnFadeOut()
        {

            changeFadeEnd = false;
            fadeBox.SetActive(true);
            anim.Play(FadeInName);
            EventMgr.Instance.DispatchEvent(new CoreEvent<float>(EnumEventType.Audio_BGMFadeOut, 1));
            yield return new WaitForSeconds(anim[FadeInName].length + 0.5f);
            if (fadeoutFinishCall != null)
            {
                fadeoutFinishCall();
                fadeoutFinishCall = null;
            }
            ResumeBgm();
            EventMgr.Instance.DispatchEvent(new CoreEvent<float>(EnumEventType.Audio_BGMFadeIn, 1));
            mainBox.SetActive(false);
            anim.Play(FadeOutName);
            yield return new WaitForSeconds(anim[FadeOutName].length);
            // Waits one more frame before input is re-enabled and the panel removed.
            yield return 1;
            changeFadeEnd = true;

            OnFadeOutEnd();

        }

        /// <summary>
        /// Spine form of the closing transition, again covering with spineFadeIn and uncovering
        /// with spineFadeOut.
        /// </summary>
        private void DoSpineFadeOut()
        {
            changeFadeEnd = false;
            fadeBox.SetActive(true);
            fadeInSpine.AnimationState.Complete += DoOutSpineInEnd;
            fadeInSpine.AnimationState.SetAnimation(0, spineFadeIn, false);
            EventMgr.Instance.DispatchEvent(new CoreEvent<float>(EnumEventType.Audio_BGMFadeOut, 1));
        }


        private void DoOutSpineInEnd(Spine.TrackEntry trackentry)
        {
            fadeInSpine.AnimationState.Complete -= DoOutSpineInEnd;

            if (fadeoutFinishCall != null)
            {
                fadeoutFinishCall();
                fadeoutFinishCall = null;
            }
            ResumeBgm();
            EventMgr.Instance.DispatchEvent(new CoreEvent<float>(EnumEventType.Audio_BGMFadeIn, 1));
            mainBox.SetActive(false);
            fadeInSpine.AnimationState.Complete += DoOutSpineOutEnd;
            fadeInSpine.AnimationState.SetAnimation(0, spineFadeOut, false);
        }

        /// <summary>
        /// Last stage of the Spine close: removes its own handler and removes the panel.
        /// </summary>
        private void DoOutSpineOutEnd(Spine.TrackEntry trackentry)
        { 
            fadeInSpine.AnimationState.Complete -= DoOutSpineOutEnd;
            changeFadeEnd = true;
            OnFadeOutEnd();
        }

        public void OnFadeOutEnd()
        {
            UIManager.Instance.DelUI(PanelViewName.StoryDialoguePanel);
        }
    }
}
