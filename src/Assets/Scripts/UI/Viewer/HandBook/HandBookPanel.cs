/*
 * Runs the handbook window with four tabs, medal, story, customer and food, where each tab pairs a
 * button with a content space. Init blocks clicks on the main interface and calls ResetTabs, which
 * hides every space and opens tab 0. ClickPageTab hides the old space, re-shows its button, then
 * shows and initializes the new space and hides that tab's button. canClickBtn gates both tab
 * switches and closing. OnFadeOutEnd gives camera control and main-interface clicks back.
 */
using Assets.Scripts.Component;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.UI.Viewer.MainInter;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.HandBook
{
    /// <summary>
    /// 每个页签的页面
    /// </summary>
    public class HandBookTab
    {
        /// <summary>
        /// 按钮
        /// </summary>
        public Button tabBtn;
        /// <summary>
        /// 页面
        /// </summary>
        public HandBook_BaseSpace space;
    }

    /// <summary>
    /// 图鉴界面
    /// </summary>
    public class HandBookPanel : UI_Panel_Base
    {
        /// <summary>
        /// 关闭按钮
        /// </summary>
        public Button closeBtn;
        /// <summary>
        /// 勋章页签按钮
        /// </summary>
        public Button medalBtn;
        /// <summary>
        /// Button for the story tab.
        /// </summary>
        public Button storyBtn;
        /// <summary>
        /// 客人页签按钮
        /// </summary>
        public Button customerBtn;
        /// <summary>
        /// 菜肴页签按钮
        /// </summary>
        public Button foodBtn;

        /// <summary>
        /// 勋章页面
        /// </summary>
        public HandBook_BaseSpace medalSpace;
        /// <summary>
        /// 故事页面
        /// </summary>
        public HandBook_BaseSpace storySpace;
        /// <summary>
        /// 客人页面
        /// </summary>
        public HandBook_BaseSpace customerSpace;
        /// <summary>
        /// 菜肴页面
        /// </summary>
        public HandBook_BaseSpace foodSpace;

        /// <summary>
        /// Null until the first ClickPageTab, which is why the old-tab branch checks it.
        /// </summary>
        private HandBookTab curTab;
        /// <summary>
        /// Filled by ResetTabs in the fixed order 0 medal, 1 story, 2 customer, 3 food; the lambdas
        /// and the first tab opened depend on these indices.
        /// </summary>
        public HandBookTab[] _tabs = new HandBookTab[4];

        //文本
        public Text medalTab1;
        /// <summary>
        /// Each tab label exists as two Text objects, and SetTextLanguage gives both the same
        /// string.
        /// </summary>
        public Text medalTab2;
        public Text storyTab1;
        public Text storyTab2;
        public Text customerTab1;
        public Text customerTab2;
        public Text foodTab1;
        public Text foodTab2;
        public Text cheflv;
        public Text chefexp;
        public Text food_des;
        public Text food_levelup;

        /// <summary>
        /// Shared click gate, public so other panels can set it; ClickPageTab and ClickCloseBtn
        /// ignore input while it is false.
        /// </summary>
        [HideInInspector]
        public bool canClickBtn;

        void Awake()
        {
            SetTextLanguage();
            closeBtn.onClick.AddListener(ClickCloseBtn);
        }

        public void Init()
        {
            UIBase mainUI = UIManager.Instance.GetUI(PanelViewName.MainInterFace);

            if (mainUI != null)
            {
                // Blocks the main interface's buttons while the handbook is open; OnFadeOutEnd
                // gives them back.
                mainUI.GetComponent<MainInterFace>().canClickBtn = false;
            }
            ResetTabs();
        }

        public void SetTextLanguage()
        {
            medalTab1.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("handbookpanel_medaltab");
            medalTab2.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("handbookpanel_medaltab");
            storyTab1.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("handbookpanel_storytab");
            storyTab2.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("handbookpanel_storytab");
            customerTab1.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("handbookpanel_customertab");
            customerTab2.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("handbookpanel_customertab");
            foodTab1.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("handbookpanel_foodtab");
            foodTab2.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("handbookpanel_foodtab");
            food_des.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("handbookpanel_fooddes");
            food_levelup.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("handbookpanel_foodTitle");
            cheflv.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("handbookpanel_cheflvtitle");
            chefexp.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("handbookpanel_chefexptitle");
        }

        public void ResetTabs()
        {
            _tabs[0] = new HandBookTab { tabBtn = medalBtn, space = medalSpace };
            // Listeners are added on each ResetTabs call and none are removed in this class, so
            // calling it twice gives each button two handlers.
            _tabs[0].tabBtn.onClick.AddListener(delegate { ClickPageTab(0); });

            _tabs[1] = new HandBookTab { tabBtn = storyBtn, space = storySpace };
            _tabs[1].tabBtn.onClick.AddListener(delegate { ClickPageTab(1); });

            _tabs[2] = new HandBookTab { tabBtn = customerBtn, space = customerSpace };
            _tabs[2].tabBtn.onClick.AddListener(delegate { ClickPageTab(2); });

            _tabs[3] = new HandBookTab { tabBtn = foodBtn, space = foodSpace };
            _tabs[3].tabBtn.onClick.AddListener(delegate { ClickPageTab(3); });

            // Every space is hidden and every button shown, so opening tab 0 starts from the same
            // state each time.
            foreach (var item in _tabs)
            {
                item.space.gameObject.SetActive(false);
                item.tabBtn.gameObject.SetActive(true);
            }

            // Must be true before ClickPageTab(0), or the first tab would never open.
            canClickBtn = true;
            ClickPageTab(0);

        }

        /// <summary>
        /// 切换页签
        /// </summary>
        /// <param name="index"></param>
        public void ClickPageTab(int index)
        {
            if (canClickBtn)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                // Cleared and then set back in the same call, so it only guards against a nested
                // switch made while the new space initializes.
                canClickBtn = false;
                // Clicking the tab that is already open only plays the click sound.
                if (curTab != _tabs[index])
                {
                    if (curTab != null)
                    {
                        //关闭当前界面
                        curTab.space.gameObject.SetActive(false);
                        curTab.tabBtn.gameObject.SetActive(true);
                        // The re-shown button plays its attached animation, so each button needs
                        // an Animation component.
                        curTab.tabBtn.GetComponent<Animation>().Play();
                    }

                    _tabs[index].space.gameObject.SetActive(true);
                    _tabs[index].tabBtn.gameObject.SetActive(false);
                    // Init and then TabFadeIn run on every switch to a tab, not only the first
                    // time.
                    _tabs[index].space.Init();
                    _tabs[index].space.TabFadeIn();

                    curTab = _tabs[index];
                }
                canClickBtn = true;
            }
        }

        // 关闭界面
        public void ClickCloseBtn()
        {
            if (isFadeEnd && canClickBtn)
            {
                // Cleared so tab clicks and a second close are ignored during the fade-out; the
                // panel is deleted afterwards, so the flag is never set back.
                canClickBtn = false;
                FadeOut();
            }
        }

        /// <summary>
        /// 关闭界面回调
        /// </summary>
        public override void OnFadeOutEnd()
        {
            // Camera control is given back when the handbook closes.
            CameraController.isCanBeCtr = true;
            UIManager.Instance.DelUI(PanelViewName.HandBookPanel);
            UIBase mainUI = UIManager.Instance.GetUI(PanelViewName.MainInterFace);

            if (mainUI != null)
            {
                // Undoes the click block set on the main interface in Init.
                mainUI.GetComponent<MainInterFace>().canClickBtn = true;
            }

        }

    }
}
