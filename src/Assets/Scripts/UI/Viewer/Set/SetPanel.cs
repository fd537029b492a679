/*
 * Runs a settings panel with four tabs (settings, notice, community, help), sound and music
 * toggles, a language drop-down and four notification switches. Init must run after the panel is
 * shown: it builds the tab records, builds the notification triggers from NotificationManager's
 * stored flags, then reads saved volumes and the current language. Each click handler flips a
 * state field, tells the owning manager, and calls a Reset method to redraw. Picking a new
 * language plays a covering transition, waits for its length, deletes this panel and any open main
 * or shop interface, and recreates them.
 */
using Assets.Scripts.Component;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Data;
using Assets.Scripts.UI.Viewer.MainInter;
using Assets.Scripts.UI.VO;
using UDCore.UD.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.Set {

    public class SetPanel: UI_Panel_Base {
        public Material grayMaterial;
        //标题
        public Button settingTab;
        public Button noticTab;
        public Button communTab;
        public Button helpTab;
        //空间
        public GameObject settingSpace;
        public GameObject noticSpace;
        public GameObject communSpace;
        public GameObject helpSpace;
        //动画
        public Animation settingInAnim;
        public Animation noticInAnim;
        public Animation communInAnim;
        public Animation helpInAnim;
        /// <summary>
        /// Slots 0 to 3 hold the settings, notice, community and help tabs; ResetTabs fills them
        /// and ClickPageTab indexes them directly, so any tab number passed in must be 0 to 3.
        /// </summary>
        public SetPanelTab[] _tabs = new SetPanelTab[4];

        public Button languageBtn;
        public Button soundBtn;
        public Button musicBtn;

        public Text languageText;
        public Image languageArrow;

        public Image soundImage;
        public Image musicImage;

        /// <summary>
        /// These three flags hold the panel's own view of the drop-down and audio state; the
        /// ResetLanguage, ResetSound and ResetMusic methods read nothing else when redrawing.
        /// </summary>
        [HideInInspector]
        public bool isShowLanBox;
        [HideInInspector]
        public bool isSound;
        [HideInInspector]
        public bool isMusic;

        public GameObject languageScroll;
        /// <summary>
        /// Each slot receives its position in this list as its index and this panel as parentUI in
        /// ResetPanel, so list order must match the int values of the language type.
        /// </summary>
        public List<SetLanguageSlot> _lsLanguageSlots = new List<SetLanguageSlot>();

        /// <summary>
        /// Local positions for the toggle knob images: x=32 is used when the toggle is on, x=182
        /// when it is off.
        /// </summary>
        private Vector3 leftPos = new Vector3(32,0,0);
        private Vector3 rightPos = new Vector3 (182,0,0);

        /// <summary>
        /// Arrow rotations for the language drop-down: no rotation while it is closed, 180 degrees
        /// around z while it is open.
        /// </summary>
        private Vector3 upRot = new Vector4(0,0,0);
        private Vector3 downRot = new Vector4(0,0,180);

        /// <summary>
        /// Stays null until the first ClickPageTab; it is compared by reference to ignore clicks on
        /// the tab that is already open.
        /// </summary>
        private SetPanelTab curTab;

        public Button noticeButton;
        public Button livesBtn;
        public Button storeBtn;
        public Button dailyQuestBtn;
        public Button dailyRewardBtn;




        private void Start()
        {
            // Registered once per instance; the other buttons are not wired here.
            noticeButton.onClick.AddListener(ClickNoticeButton);
        }

        private void ClickNoticeButton()
        {
            // Closes this panel (only if its fade-in has finished) and then queues the notice
            // panel behind it.
            ClickCloseBtn();
            UIManager.Instance.ShowUILineUp(PanelViewName.NoticPanel, null);
        }

        private void Update()
        {
        }

        /// <summary>
        /// DelcurUi calls this with 0 after recreating the panel.
        /// </summary>
        public void Init(int tabNo)
        {
            //清理标签
            ResetTabs(tabNo);
            //清理通知栏
            ResetNoticSpace();
            //清理设置页
            ResetPanel();
        }
        
        public void ResetTabs(int tabNo)
        {
            // New records are built on every call, so a curTab left from an earlier call never
            // equals them and the closing ClickPageTab always runs its switch body.
            SetPanelTab tab1 = new SetPanelTab();
            tab1.tabBtn = settingTab; 
            tab1.space = settingSpace;
            tab1.tabInAnim = settingInAnim;

            SetPanelTab tab2 = new SetPanelTab();
            tab2.tabBtn = noticTab;
            tab2.space = noticSpace;
            tab2.tabInAnim = noticInAnim;

            SetPanelTab tab3 = new SetPanelTab();
            tab3.tabBtn = communTab;
            tab3.space = communSpace;
            tab3.tabInAnim = communInAnim;

            SetPanelTab tab4 = new SetPanelTab();
            tab4.tabBtn = helpTab;
            tab4.space = helpSpace;
            tab4.tabInAnim = helpInAnim;

            _tabs[0] = tab1;
            _tabs[1] = tab2;
            _tabs[2] = tab3;
            _tabs[3] = tab4;
            //默认
            foreach (SetPanelTab sp in _tabs)
            {
                // Start from a neutral state: every content space hidden and every tab button
                // visible.
                sp.space.SetActive(false);
                sp.tabBtn.gameObject.SetActive(true);
            }
            //屏蔽帮助
            _tabs[3].space.SetActive(false);
            // Hiding the button's parent removes the whole tab entry rather than only the button,
            // which the default loop above had just shown.
            _tabs[3].tabBtn.transform.parent.gameObject.SetActive(false);
            //显示社区
            _tabs[2].space.SetActive(false);
            _tabs[2].tabBtn.transform.parent.gameObject.SetActive(true);

            //屏蔽公告
            _tabs[1].space.SetActive(false);
            _tabs[1].tabBtn.transform.parent.gameObject.SetActive(false);

            // Opens the requested tab; this also sets curTab and plays its in-animation.
            ClickPageTab(tabNo);
        }

        #region NoticSpace Code

        /// <summary>
        /// 设置_triggers
        /// </summary>
        public void ResetNoticSpace()
        {
            //推送长度，创建触发器对象
            for (var index = 0; index < _triggers.Length; index++)
            {
                // Index mapping: 0 lives, 1 store, 2 daily quest, 3 daily reward; the loop runs
                // _triggers.Length times, which is 4.
                SetPanelTrigger st = new SetPanelTrigger();
                switch (index)
                {
                    //体力
                    case 0:
                        st.btn = livesBtn;
                        // Initial states come from static NotificationManager fields, while
                        // ClickNoticTrigger writes changes through NotificationManager.Instance.
                        st.isON = NotificationManager.isLivesNotic;
                        break;
                    //积分
                    case 1:
                        st.btn = storeBtn;
                        st.isON = NotificationManager.isStoreNotic;
                        break;
                    //每日任务
                    case 2:
                        st.btn = dailyQuestBtn;
                        st.isON = NotificationManager.isDailyQuestNotic;
                        break;
                    //每日奖励
                    case 3:
                        st.btn = dailyRewardBtn;
                        st.isON = NotificationManager.isDailyRewardNotic;
                        break;
                    default:
                        break;
                }

                // Stored before the animation steps so _triggers[index] and st refer to the same
                // record.
                _triggers[index] = st;
                //禁用动画
                _triggers[index].btn.GetComponent<Animation>().enabled = false;
                //设置文字
                st.btn.GetComponentInChildren<Text>().text = st.isON ? TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("setting_on") : TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("setting_off");
                //启用动画，设置位置
                var animName = st.isON ? triggerONAnim : triggerOFFAnim;
                _triggers[index].btn.GetComponent<Animation>().enabled = true;
                // Plays the on or off clip so the knob matches the stored state; the label above
                // uses the setting_on or setting_off language keys.
                _triggers[index].btn.GetComponent<Animation>().Play(animName);
            }
        }
        #endregion

        #region Panel Code

        /// <summary>
        /// 设置状态为默认
        /// </summary>
        public void ResetPanel()
        {
            //第一步设置默认
            languageScroll.SetActive(false);
            // Defaults are written first, then the audio flags are overwritten from PlayerPrefs
            // below.
            isShowLanBox = false;
            isSound = true;
            isMusic = true;
            int index = 0;
            //内容设置
            foreach (SetLanguageSlot lslot in _lsLanguageSlots)
            {
                lslot.parentUI = this;
                // Example: the third slot in the list receives index 2.
                lslot.Reset(index);
                index++;
            }
            //判断缓存内
            isSound = PlayerPrefs.GetFloat(FmodManager.soundVoulme) > 0 ? true : false;
            isMusic = PlayerPrefs.GetFloat(FmodManager.bgmVoulme) > 0 ? true : false;
            //当前语言显示设置
            languageText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageName((int)TSingleBehaviour<LanguageManager>.Instance.GetLanguageType);
            // Applies the state gathered above to the drop-down, the sound toggle and the music
            // toggle.
            ResetLanguage();
            ResetSound();
            ResetMusic();
        }
        #endregion
        /// <summary>
        /// Once the fade-in is over, the in-animation object is moved onto the open tab's button so
        /// later tab switches start from the right place.
        /// </summary>
        public override void OnFadeInEnd()
        {
            base.OnFadeInEnd();
            if (curTab != null)
            {
                curTab.tabInAnim.transform.position = curTab.tabBtn.transform.position;
            }
        }

        /// <summary>
        /// Reached after ClickCloseBtn's FadeOut finishes; camera control is given back before the
        /// panel is removed.
        /// </summary>
        public override void OnFadeOutEnd()
        {
            CameraController.isCanBeCtr = true;
            UIManager.Instance.DelUI(PanelViewName.SetPanel);
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void ClickCloseBtn()
        {
            // Clicks during a fade are ignored, so the close cannot start twice.
            if (isFadeEnd)
            {
                FadeOut();
            }
        }
        /// <summary>
        /// 点击语言按钮
        /// </summary>
        public void ClickLanguageBtn()
        {
            // Toggles the drop-down; the click sound plays only when it opens.
            isShowLanBox = !isShowLanBox;
            if (isShowLanBox)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            }
            ResetLanguage();
        }

        /// <summary>
        /// 点击语言选项
        /// </summary>
        public void ClickLanguageSlot(int index)
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            // Example: with language 1 current, clicking slot 2 switches the language and rebuilds
            // the UI; clicking slot 1 only resets the label and closes the open drop-down through
            // ClickLanguageBtn.
            if ((int)TSingleBehaviour<LanguageManager>.Instance.GetLanguageType != index)
            {
                TSingleBehaviour<LanguageManager>.Instance.SetLanguageType(index);
                DoChangeLanguage();
            }
            else
            {
                languageText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageName(index);
                ClickLanguageBtn();
            }
        }

        /// <summary>
        /// 改变语言
        /// </summary>
        public void DoChangeLanguage()
        {
            // Close starts the covering transition, and the coroutine waits for it before anything
            // is torn down.
            TSingleBehaviour<ManagerChangeAnimation>.Instance.Close();
            StartCoroutine(DoChange());
        }

        private IEnumerator DoChange()
        {
            // The wait equals the transition's animation length in seconds, as returned by
            // AnimLength(true).
            var animTime = TSingleBehaviour<ManagerChangeAnimation>.Instance.AnimLength(true);
            yield return new WaitForSeconds(animTime);
            DelcurUi();
            yield return 0;
        }

        /// <summary>
        /// Remember which interfaces were open when this panel was deleted, so only those are
        /// recreated; each flag is cleared once it is used.
        /// </summary>
        private bool isShowMain;
        private bool isShowShop;
        /// <summary>
        /// 删除当前UI
        /// </summary>
        private void DelcurUi()
        {
            // The panel deletes itself first, then reopens itself below on tab 0 through the show
            // callback.
            UIManager.Instance.DelUI(PanelViewName.SetPanel);

            if (UIManager.Instance.GetUI(PanelViewName.MainInterFace) != null)
            {
                isShowMain = true;
                UIManager.Instance.DelUI(PanelViewName.MainInterFace);
            }

            if (UIManager.Instance.GetUI(PanelViewName.ShopInterFace) != null)
            {
                isShowShop = true;
                UIManager.Instance.DelUI(PanelViewName.ShopInterFace);
            }

            // The trailing true is passed to every ShowUI call in this method.
            UIManager.Instance.ShowUI(PanelViewName.SetPanel, (UIOpenResult result) =>
            {
                var uiLogic = result.BaseView as SetPanel;
                uiLogic.Init(0);
            }, true);

            if (isShowMain)
            {
                isShowMain = false;
                UIManager.Instance.ShowUI(PanelViewName.MainInterFace, (UIOpenResult result) =>
                {
                    var uiLogic = result.BaseView as MainInterFace;
                    uiLogic.Init();
                }, true);
            }
            if (isShowShop)
            {
                isShowShop = false;
                UIManager.Instance.ShowUI(PanelViewName.ShopInterFace, (UIOpenResult result) =>
                {
                    // The shop needs both Init and OnBackSceneReSet after being recreated.
                    var uiLogic = result.BaseView as ShopInterFace;
                    uiLogic.Init();
                    uiLogic.OnBackSceneReSet();
                }, true);
            }

            // Reopens the transition after all interfaces have been requested again.
            TSingleBehaviour<ManagerChangeAnimation>.Instance.Open();
        }

        /// <summary>
        /// 打开帮助页
        /// </summary>
        public void ClickHelpPropBtn(int typeId)
        {
            //打开帮助页
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            // The int from the button is cast straight to HelpPanelType with no range check.
            HelpPanelType type = (HelpPanelType)typeId;
            UIManager.Instance.ShowHelpPanel(type);
        }

        /// <summary>
        /// 点击声音按钮
        /// </summary>
        public void ClickSoundBtn()
        {
            isSound = !isSound;
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            // FmodManager receives the new state after the flip; ResetSound then redraws from the
            // same flag.
            TSingleBehaviour<FmodManager>.Instance.SetSoundSwitch(isSound);
            ResetSound();
        }



        /// <summary>
        /// 点击音乐按钮
        /// </summary>
        public void ClickMusicBtn()
        {
            isMusic = !isMusic;
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            // Same pattern as ClickSoundBtn, applied to background music.
            TSingleBehaviour<FmodManager>.Instance.SetBgmSwitch(isMusic);
            ResetMusic();
        }

        /// <summary>
        /// 点击通知触发器
        /// </summary>
        /// <param name="index"></param>
        public void ClickNoticTrigger(int index)
        {
            // Indices outside 0 to 3 throw IndexOutOfRangeException before this null check is
            // reached.
            if (_triggers[index] != null)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                //ON OFF切换
                _triggers[index].isON = !_triggers[index].isON;
                //设置文字
                _triggers[index].btn.GetComponentInChildren<Text>().text = _triggers[index].isON ? TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("setting_on") : TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("setting_off");
                //设置动画
                var animName = _triggers[index].isON ? triggerONAnim : triggerOFFAnim;
                // The Animation is enabled before playing because ResetNoticSpace leaves it
                // controlled per clip.
                _triggers[index].btn.GetComponent<Animation>().enabled = true;
                _triggers[index].btn.GetComponent<Animation>().Play(animName);
                //设置开关
                switch (index)
                {
                    //体力
                    case 0: NotificationManager.Instance.SetLivesSwitch(_triggers[index].isON); break;
                    //积分
                    case 1: NotificationManager.Instance.SetStoreSwitch(_triggers[index].isON); break;
                    //每日任务
                    case 2: NotificationManager.Instance.SetDailyQuestSwitch(_triggers[index].isON); break;
                    //每日奖励
                    case 3: NotificationManager.Instance.SetDailyRewardSwitch(_triggers[index].isON); break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 点击标题切换界面
        /// </summary>
        /// <param name="index"></param>
        public void ClickPageTab(int index)
        {
            // Clicking the already open tab does nothing, not even the click sound.
            if (curTab != _tabs[index])
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                //1归到初始位置2空间设置非true3归到初始位置
                if (curTab != null)
                {
                    // The previously open tab is restored: its space hidden, its button shown
                    // again, and its button's default animation played.
                    curTab.space.SetActive(false);
                    curTab.tabBtn.gameObject.SetActive(true);
                    curTab.tabBtn.GetComponent<Animation>().Play();
                }
                _tabs[index].space.SetActive(true);
                //1如果动画播放完却再切换，就会动画播放失败，需要从外面按钮的位置放内部
                //2否则播放毫无问题
                if (isFadeEnd)
                {
                    _tabs[index].tabInAnim.transform.position = _tabs[index].tabBtn.transform.position;
                }
                // The button is hidden because the in-animation object now sits in its place.
                _tabs[index].tabBtn.gameObject.SetActive(false);
                //播放动画
                _tabs[index].tabInAnim.Play();
                curTab = _tabs[index];
            }
        }

        /// <summary>
        /// 退出登录
        /// </summary>
        public void ClickLogoutBtn()
        {
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
            // Logout is a full restart through ManagerGameEntry rather than a panel change.
            ManagerGameEntry.Instance.Restart();
        }

        #region 刷新按钮
        /// <summary>
        /// 刷新语言下拉板选项
        /// </summary>
        public void ResetLanguage()
        {
            // A single flag drives both the scroll view's visibility and the arrow's rotation, so
            // the two cannot disagree.
            if (isShowLanBox)
            {
                languageScroll.SetActive(true);
                languageArrow.transform.localEulerAngles = downRot;
            }
            else
            {
                languageScroll.SetActive(false);
                languageArrow.transform.localEulerAngles = upRot;
            }
        }

        /// <summary>
        /// 刷新声音按钮状态
        /// </summary>
        public void ResetSound()
        {
            // On clears both materials to the default and moves the knob left; off applies
            // grayMaterial and moves the knob right.
            if (isSound)
            {
                soundBtn.gameObject.GetComponent<Image>().material = null;
                soundImage.material = null;
                soundImage.transform.localPosition = leftPos;
            }
            else
            {
                // Only logs; the assignments below still run with whatever grayMaterial holds.
                if (grayMaterial == null)
                {
                    Debug.LogError("未找到指定Material：" + grayMaterial);
                }
                soundBtn.gameObject.GetComponent<Image>().material = grayMaterial;
                soundImage.material = grayMaterial;
                soundImage.transform.localPosition = rightPos;
            }
        }
        /// <summary>
        /// 刷新音乐按钮状态
        /// </summary>
        public void ResetMusic()
        {
            // Mirrors ResetSound for the music toggle, using the same positions and material.
            if (isMusic)
            {
                musicBtn.gameObject.GetComponent<Image>().material = null;
                musicImage.material = null;
                musicImage.transform.localPosition = leftPos;
            }
            else
            {
                if (grayMaterial == null)
                {
                    Debug.LogError("未找到指定Material：" + grayMaterial);
                }
                musicBtn.gameObject.GetComponent<Image>().material = grayMaterial;
                musicImage.material = grayMaterial;
                musicImage.transform.localPosition = rightPos;
            }
        }

        #endregion

        #region 靠常规代码堆积代码样式填充时写下来的

        /// <summary>
        /// Indexed 0 lives, 1 store, 2 daily quest, 3 daily reward; ResetNoticSpace fills it and
        /// ClickNoticTrigger flips entries.
        /// </summary>
        public SetPanelTrigger[] _triggers = new SetPanelTrigger[4];
        /// <summary>
        /// Clip names played on each trigger button's Animation component to move the knob into the
        /// on or off position.
        /// </summary>
        private string triggerONAnim ="TriggerBtnIn";
        private string triggerOFFAnim = "TriggerBtnOut";
        #endregion

    }
}
