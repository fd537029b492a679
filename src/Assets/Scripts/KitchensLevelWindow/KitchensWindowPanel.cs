/*
 * Runs the panel shown before a level starts. InitOpen reads the chapter's saved progress for one
 * position and picks one of three modes: slider, special or normal. It then fills in the title,
 * goal, prop, star and upgrade widgets. Pressing play sends an enter-level request that carries
 * the chosen props (4001–4003); the server's reply either opens an out-of-hearts flow or fades the
 * panel out and starts the level through GameLevelManagerNew. Most button handlers are gated by
 * isFade and the inherited isFadeEnd flag, so only one action runs at a time. Closing deletes the
 * panel that matches the mode and clears the dungeon map's fade flag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Assets.Scripts.UI;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.EnterLevel;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UI.Component.Effect;
using Assets.Scripts.UI.Data;
using Assets.Scripts.UI.Viewer.AdvertMent;
using Assets.Scripts.UI.Viewer.DungeonMap;
using Assets.Scripts.UI.Viewer.EnergyGiftPanel;
using Assets.Scripts.UI.Viewer.HandBook;
using Assets.Scripts.UI.Viewer.ShoppingMall;
using Assets.Scripts.FrameWork.Managers.GameLevel;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.Component;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using LorroVo.Network.Proto;

namespace Assets.Scripts.KitchensLevelWindow
{
    public class KitchensWindowPanel : UI_Panel_Base
    {
        /// <summary>
        /// Copied from GameLevelManagerNew in InitOpen, and read by InitView, ResetUpgradeBtn and
        /// the click handlers, so InitOpen must run before any of them.
        /// </summary>
        [HideInInspector]
        public Class_task taskData;
        /// <summary>
        /// OnFadeEnd plays this clip once the fade-in clip's length has elapsed.
        /// </summary>
        public string idleAnimName;

        public Button BtnPlay;
        public Image enterImage;
        public Text TextTitle;

        public Image SpecialImage;
        public GameObject SpecialBox;
        public Image modelImage;
        public Text modelText;
        public GameObject modelBox;
        public GameObject specialGrid;

        /// <summary>
        /// Template instance: LoadDorgItem turns it on while cloning it into drogItemSpace and
        /// turns it off again when done.
        /// </summary>
        public TaskDorgItem dorgItem;
        public Transform drogItemSpace;
        public taskTargetSlot targetSlot;

        public Image slider;

        public Image typeImage;
        public string effectName;
        public TemplateEffectCachePlay enterEffect;

        public Text costHp;

        public Image giftIcon;

        public Button giftBtn;
        public Button upgradeBtn;
        public Text upgradeText;
        private int giftId;

        /// <summary>
        /// Kept in the same order as _lstDorgItems, so a slot index can be used directly as an
        /// index here, as ClickTipsBtn does.
        /// </summary>
        protected List<ItemFrameWork> mItemsList = new List<ItemFrameWork>();
        private int mLevelId;
        private int mChapterId;
        /// <summary>
        /// Taken from taskStatusList[posId - 1]; LoadStars compares it against slot indices, and
        /// the normal-mode title shows it plus one.
        /// </summary>
        private int mStars;
        private string mLevelString;
        protected chapterData mChapterData;

        [HideInInspector]
        public List<TaskDorgItem> _lstDorgItems = new List<TaskDorgItem>();
        public List<propItemSlot> _lstPropItems = new List<propItemSlot>();//道具类型选取，目前多选
        public List<GameObject> _lstStars = new List<GameObject>();
        public List<GameObject> _lstStarProgress = new List<GameObject>();
        public List<starItemSlot> _lstStarGifts = new List<starItemSlot>();
        [HideInInspector]
        public List<int> _lstTaskIds = new List<int>();
        /// <summary>
        /// Built with three false arguments; SelecteProp sets its flags, DoClickBtn turns them into
        /// request items, and ClickPlayIen passes it to PlaygameLevel.
        /// </summary>
        DataGamelevelStart propsInfo = new DataGamelevelStart(false, false, false);


        /// <summary>
        /// InitOpen sets isSlider and isSpecial together, so at most one of them is true; they
        /// decide which panel CloseAction deletes and whether InitView shows the type icon.
        /// </summary>
        bool isSlider;
        bool isSpecial;
        /// <summary>
        /// Busy flag: set when play, upgrade or quit starts, and cleared by the callbacks that end
        /// those flows, so a second tap is ignored in the meantime.
        /// </summary>
        [HideInInspector]
        public bool isFade;
        int chapterId_glm;
        int sliderId_glm;
        int posId_glm;
        /// <summary>
        /// 0 selects the "First_Pass_Reward" label; in LoadDorgItem a value of 0 or 1 also enables
        /// the Drop1 rewards.
        /// </summary>
        int levelStatus = 0;


        /// <summary>
        /// Every listener added here is removed in OnDestroy, so the two must stay paired;
        /// otherwise EventMgr would keep calling into a destroyed panel.
        /// </summary>
        private void Awake()
        {
            upgradeBtn.onClick.AddListener(ClickUpgradeBtn);
            SetTextLanguage();
            // Copied before any effect is played, so enterEffect uses the name set in the
            // inspector.
            enterEffect.effectName = effectName;
            enterImage.gameObject.SetActive(false);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_RESETUPBTNINLEVELWINDOW, OnResetUpgradeBtn);
            if (SpecialImage != null)
            {
                SpecialImage.GetComponent<Button>().onClick.AddListener(ClickSpecialImage);
            }
            if (modelImage != null)
            {
                modelImage.GetComponent<Button>().onClick.AddListener(ClickModelImage);
            }
        }
        public UnityEngine.UI.Text propsText;
        public UnityEngine.UI.Text rewardText;
        public UnityEngine.UI.Text startText;
        public UnityEngine.UI.Text upPopText;
        public UnityEngine.UI.Text targetText;
        /// <summary>
        /// Called once from Awake. rewardText is left out because its key depends on levelStatus,
        /// which is only known in InitOpen.
        /// </summary>
        public void SetTextLanguage()
        {
            propsText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("enterlevel_prop");

            startText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("enterlevel_start");

            upgradeText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("maininterface_title");

            upPopText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("UpgradeTips");

            targetText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("achievement");
        }
        private void OnDestroy()
        {
            if (giftBtn != null)
            {
                giftBtn.onClick.RemoveListener(ClickGiftBtn);
            }
            upgradeBtn.onClick.RemoveListener(ClickUpgradeBtn);
            if (SpecialImage != null)
            {
                SpecialImage.GetComponent<Button>().onClick.RemoveListener(ClickSpecialImage);
            }
            if (modelImage != null)
            {
                modelImage.GetComponent<Button>().onClick.RemoveListener(ClickModelImage);
            }
            StopAllCoroutines();
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_RESETUPBTNINLEVELWINDOW, OnResetUpgradeBtn);
        }

        /// <summary>
        /// chapterId is an index into GetChapterDataList, not the chapter's own id (mChapterId is
        /// read from that entry). posId is 1-based: posId 1 reads index 0, and posId 0 would throw.
        /// </summary>
        public void InitOpen(int _levelid, int chapterId, int siderId, int posId)
        {
            chapterId_glm = chapterId;
            sliderId_glm = siderId;
            posId_glm = posId;
            mChapterData = TSingleBehaviour<GameDataManager>.Instance.ExUserData.chapter.GetChapterDataList()[chapterId];
            mStars = mChapterData.taskStatusList[posId - 1];
            // The list is appended to without being cleared, so opening the same panel instance
            // twice collects both sets of ids.
            foreach (int taskId in mChapterData.taskLists[posId - 1])
            {
                _lstTaskIds.Add(taskId);
            }
            mLevelId = _levelid;
            mChapterId = TSingleBehaviour<GameDataManager>.Instance.ExUserData.chapter.GetChapterDataList()[chapterId].chapterId;
            taskData = TSingleBehaviour<GameLevelManagerNew>.Instance.taskData;
            // Slider ids 1–4 read their status from sliderStateList under the key
            // "sliderId_posId"; for slider 2, position 5 the key is "2_5", and a missing key means
            // 0. The title shows the position over the number of tasks in that slider, e.g. "5/12"
            // when siderTaskDic[1] has 12 entries.
            if (siderId == 1 || siderId == 2 || siderId == 3 || siderId == 4)
            {
                if (mChapterData.sliderStateList.ContainsKey(siderId.ToString() + "_" + posId.ToString()))
                {
                    levelStatus = mChapterData.sliderStateList[siderId.ToString() + "_" + posId.ToString()];
                }
                else
                {
                    levelStatus = 0;
                }
                isSlider = true; isSpecial = false;
                if (TextTitle != null)
                {
                    TextTitle.text = string.Format("{0}/{1}", posId, mChapterData.siderTaskDic[siderId - 1].Count);
                }
            }
            else if (siderId == 10)
            {
                // The special branch does not touch levelStatus, so it keeps its current value,
                // which is 0 from the field initializer on a first open.
                isSpecial = true; isSlider = false;
                if (TextTitle != null)
                {
                    TextTitle.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("enterlevel_specialtitle");
                }
            }
            else
            {
                // In normal mode levelStatus and mStars both come from the same entry; posId 3
                // with mStars 1 gives the title "3-2".
                levelStatus = mChapterData.taskStatusList[posId - 1];
                isSpecial = false; isSlider = false;
                if (TextTitle != null)
                {
                    TextTitle.text = posId + "-" + (mStars + 1);
                }
            }



            // Must come after the mode flags and taskData are set, because InitView and the
            // loaders it calls read both.
            InitView();
            // Locks camera control while the panel is open; only the special branch of CloseAction
            // sets it back to true.
            CameraController.isCanBeCtr = false;
            BtnPlay.gameObject.SetActive(true);
            string reward_tip = levelStatus == 0 ? "First_Pass_Reward" : "Pass_Reward";
            rewardText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(reward_tip);
            ResetUpgradeBtn();
            // OnFadeEnd waits for the fade-in clip and then switches to the idle animation.
            StartCoroutine(OnFadeEnd());
            DoRookie();
        }

        void OnResetUpgradeBtn(CoreEvent<bool> e)
        {
            ResetUpgradeBtn();
        }
        /// <summary>
        /// Shows the button only when the chapter has unlocked this task's theme slot and the
        /// upgrades for that chapter index and slot are not all finished. Runs at open and again on
        /// ET_RESETUPBTNINLEVELWINDOW, whose bool payload is ignored.
        /// </summary>
        private void ResetUpgradeBtn()
        {
            bool isUnlock = mChapterData.unLockUpgradeSlot.Contains(taskData.ThemeSrot);
            upgradeBtn.gameObject.SetActive(isUnlock && !TSingleBehaviour<GameDataManager>.Instance.ExUserData.Upgrade.CheckAllFinished(chapterId_glm, taskData.ThemeSrot));
        }

        protected virtual void InitView()
        {
            // 0 means no special condition; any other value is a key into Class_limitedtype.Data,
            // which supplies the icon here and the tip text in ClickSpecialImage.
            if (taskData.SpecialConditions == 0)
            {
                SpecialBox.SetActive(false);
            }
            else
            {
                SpecialImage.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(Class_limitedtype.Data[taskData.SpecialConditions].Icon, PanelViewName.KitchensEnterPanel, typeof(Sprite)) as Sprite;
                SpecialBox.SetActive(true);
            }
            // End_Type 1 shows the time-limit box. The parameter is written into modelText but
            // kept hidden; ClickModelImage shows it inside a tip instead.
            if (taskData.End_Type == 1)
            {
                modelBox.SetActive(true);
                modelText.text = taskData.End_Parameter.ToString();
                modelText.gameObject.SetActive(false);

            }
            else
            {
                modelBox.SetActive(false);
            }
            // activeInHierarchy is also false when an ancestor is inactive, so both boxes read as
            // hidden if the panel hierarchy is inactive at this point.
            specialGrid.SetActive(modelBox.activeInHierarchy || SpecialBox.activeInHierarchy);
            int levelMode = TSingleBehaviour<GameLevelManagerNew>.Instance.LevelId;
            // Only slider mode shows the type icon. A nonzero LevelMode hides the special icon and
            // loads sprite and effect names built from the mode, e.g. LevelMode 2 gives
            // "chapterItem_type2" and "fx_ui_special_2".
            if (typeImage != null && isSlider)
            {
                if (taskData.LevelMode == 0)
                {
                    typeImage.gameObject.SetActive(false);
                }
                else
                {
                    SpecialImage.gameObject.SetActive(false); typeImage.gameObject.SetActive(true);
                    typeImage.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn("chapterItem_type" + taskData.LevelMode, PanelViewName.LevelWindowView, typeof(Sprite)) as Sprite;
                    typeImage.SetNativeSize();

                    GameObject fx = TSingleBehaviour<PoolManager>.Instance.Spawn("fx_ui_special_" + taskData.LevelMode, PanelViewName.LevelWindowView, typeof(GameObject), true) as GameObject;
                    // The pool spawn can return null, in which case the effect is skipped;
                    // otherwise it is reset to unit scale at the icon's origin.
                    if (fx != null)
                    {
                        fx.transform.SetParent(typeImage.transform);
                        fx.transform.localScale = Vector3.one;
                        fx.transform.localPosition = Vector3.zero;
                    }
                }
            }
            LoadTargetSlot();
            LoadPropItems();
            LoadStars();
        }

        /// <summary>
        /// Rebuilds the reward slots from scratch: it destroys the earlier clones and clears both
        /// lists, so mItemsList and _lstDorgItems keep matching indices. An experience entry (item
        /// id 10, count Level_Exp) comes first when Level_Exp is positive, then Drop1 entries when
        /// levelStatus is 0 or 1, then Drop2 entries every time.
        /// </summary>
        void LoadDorgItem()
        {
            foreach (TaskDorgItem item in _lstDorgItems)
            {
                Destroy(item.gameObject);
            }
            _lstDorgItems.Clear(); mItemsList.Clear();
            dorgItem.gameObject.SetActive(true);
            if (taskData.Level_Exp > 0)
            {
                ItemFrameWork item = new ItemFrameWork();
                item.itemId = 10;
                item.itemNum = taskData.Level_Exp;
                mItemsList.Add(item);

                TaskDorgItem tempitem = GameObject.Instantiate(dorgItem);
                tempitem.itemData = item;
                // Passing false keeps the clone's local layout values instead of preserving its
                // world position under the new parent.
                tempitem.transform.SetParent(drogItemSpace, false);
                tempitem.transform.localScale = Vector3.one;
                _lstDorgItems.Add(tempitem);
                tempitem.Reset(PanelViewName.LevelWindowView);
            }

            if (!string.IsNullOrEmpty(taskData.Drop1))
            {
                if (levelStatus == 0 || levelStatus == 1)
                {
                    // Drops use the format "id_count" joined by '|'; "7_3|8_1" yields item 7 ×3
                    // and item 8 ×1. A non-numeric part makes int.Parse throw, and a part without
                    // '_' throws an index error.
                    foreach (string str in taskData.Drop1.Split('|'))
                    {
                        string[] info = str.Split('_');
                        ItemFrameWork item = new ItemFrameWork();
                        item.itemId = int.Parse(info[0]);
                        item.itemNum = int.Parse(info[1]);
                        mItemsList.Add(item);

                        TaskDorgItem tempitem = GameObject.Instantiate(dorgItem);
                        tempitem.itemData = item;
                        tempitem.transform.SetParent(drogItemSpace, false);
                        tempitem.transform.localScale = Vector3.one;
                        _lstDorgItems.Add(tempitem);
                        tempitem.Reset(PanelViewName.LevelWindowView);
                    }
                }
            }

            if (!string.IsNullOrEmpty(taskData.Drop2))
            {
                // Drop2 does not depend on levelStatus, so these rewards are listed on every pass.
                foreach (string str in taskData.Drop2.Split('|'))
                {
                    string[] info = str.Split('_');
                    ItemFrameWork item = new ItemFrameWork();
                    item.itemId = int.Parse(info[0]);
                    item.itemNum = int.Parse(info[1]);
                    mItemsList.Add(item);

                    TaskDorgItem tempitem = GameObject.Instantiate(dorgItem);
                    tempitem.itemData = item;
                    tempitem.transform.SetParent(drogItemSpace, false);
                    tempitem.transform.localScale = Vector3.one;
                    _lstDorgItems.Add(tempitem);
                    tempitem.Reset(PanelViewName.LevelWindowView);
                }
            }
            // The template is hidden again so it does not appear as an extra reward slot.
            dorgItem.gameObject.SetActive(false);
        }

        void LoadTargetSlot()
        {
            targetSlot.typeId = taskData.Level_type;
            targetSlot.num = taskData.Level_goal;
            targetSlot.pama = taskData.Level_param1;
            // Reset receives the slider flag, so the slot can render slider tasks differently.
            targetSlot.Reset(isSlider);
        }

        /// <summary>
        /// With mStars 2 and three slots of each kind: stars 0 and 1 are on and star 2 is off;
        /// progress 0 is on (2 &gt; 1) and progress 1 is off; isClaimPassGift is false for gifts 0
        /// and 1 and true for gift 2.
        /// </summary>
        void LoadStars()
        {
            for (int i = 0; i < _lstStars.Count; i++)
            {
                _lstStars[i].SetActive(mStars > i);
            }
            for (int i = 0; i < _lstStarProgress.Count; i++)
            {
                _lstStarProgress[i].SetActive(mStars > i + 1);
            }
            for (int i = 0; i < _lstStarGifts.Count; i++)
            {
                bool isClaimPassGift = i + 1 > mStars;
                _lstStarGifts[i].parentUI = this;
                _lstStarGifts[i].Init(i, isClaimPassGift);
            }
        }

        /// <summary>
        /// Slots get consecutive ids from 4001 in list order. SelecteProp only handles 4001–4003,
        /// so a fourth slot's id 4004 would have no effect.
        /// </summary>
        void LoadPropItems()
        {
            int i = 0;
            foreach (propItemSlot item in _lstPropItems)
            {
                int propId = i + 4001;
                item.Init(propId);
                i++;
            }
        }

        /// <summary>
        /// tipsId indexes mItemsList, so it throws if the rewards list is shorter than the index.
        /// The title key depends on the item id: 1 uses "enterlevel_coinreward", 2 uses
        /// "enterlevel_diamondrewards", and any other id uses "enterlevel_firsttimereward".
        /// </summary>
        public void ClickTipsBtn(int tipsId)
        {
            if (isFadeEnd && !isFade)
            {
                List<RewardItemInfo> list = new List<RewardItemInfo>();
                RewardItemInfo rewardItemInfo = new RewardItemInfo();
                rewardItemInfo.id = mItemsList[tipsId].itemId;
                rewardItemInfo.count = mItemsList[tipsId].itemNum;
                list.Add(rewardItemInfo);
                if (rewardItemInfo.id == 1)
                {
                    string str_title = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("enterlevel_coinreward");
                }
                else if (rewardItemInfo.id == 2)
                {
                    string str_title = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("enterlevel_diamondrewards");
                }
                else
                {
                    string str_title = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("enterlevel_firsttimereward");
                }
            }
        }

        /// <summary>
        /// Maps a prop id to its flag in propsInfo; ids outside 4001–4003 are ignored.
        /// </summary>
        public void SelecteProp(int propId, bool isSelected)
        {
            switch (propId)
            {
                case 4001:
                    propsInfo.SetNoBroken(isSelected);
                    break;
                case 4002:
                    propsInfo.SetAddition(isSelected);
                    break;
                case 4003:
                    propsInfo.SetNoCD(isSelected);
                    break;
            }
        }

        /// <summary>
        /// Both buttons are disabled and isFade is set before the request is sent, so repeated taps
        /// cannot send it twice; only the non-enter error branch of OnRegisterEnterLevel turns them
        /// back on.
        /// </summary>
        public void ClickPlay()
        {
            if (isFadeEnd && !isFade)
            {
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                this.BtnPlay.enabled = false;
                this.upgradeBtn.enabled = false;
                isFade = true;
                DoClickBtn();
            }
        }

        /// <summary>
        /// Both choices clear isFade before calling CloseWindowPanel, because Quit only fades out
        /// when isFade is false, and ClickPlay set it to true. The first choice opens the shop on
        /// tab 3, the second opens the advert panel.
        /// </summary>
        void ShowDontEnoughTip()
        {
            UIManager.Instance.ShowMessageBoxAndName(true, TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("tipsbox_noheart"), delegate
            {
                isFade = false;
                CloseWindowPanel();
                UIManager.Instance.ShowUI(PanelViewName.ShoppingMall, delegate (UIOpenResult result)
                {
                    (result.BaseView as ShoppingMallPanel).InitPanel(3);
                }, true);
            }, delegate
            {
                isFade = false;
                CloseWindowPanel();
                UIManager.Instance.ShowUI(PanelViewName.AdvertPanel, delegate (UIOpenResult result1)
                {
                    (result1.BaseView as AdvertPanel).Init();
                }, true);
            }, TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("Goto_buy"), TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("Goto_free"));
        }

        /// <summary>
        /// Same close-then-open pattern with a single choice, which leads to the energy gift panel.
        /// </summary>
        void ShowEneryGiftPanel()
        {
            UIManager.Instance.ShowMessageBox(false, true, TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("tipsbox_noheart"), delegate
            {
                isFade = false;
                CloseWindowPanel();
                UIManager.Instance.ShowUI(PanelViewName.EneryGiftPanel, delegate (UIOpenResult result)
                {
                    (result.BaseView as EnergyGiftPanel).Init();
                }, true);
            }, null);
        }

        /// <summary>
        /// 特效
        /// </summary>
        /// <returns></returns>
        IEnumerator PlayHpEffect()
        {
            // Plays the start-stage audio and the enter effect, waits half a second, shows
            // enterImage, and then hands off to TryEnterKitchen, which starts the fade-out.
            TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.mission_startstage);
            enterEffect.SetGroupName(EnumPoolGroupName.PoolGroup_DungeonMapPanel, 1f);
            enterEffect.showEffect(true);
            yield return new WaitForSeconds(0.5f);
            enterImage.gameObject.SetActive(true);
            TryEnterKitchen();
            yield return 0;
        }

        /// <summary>
        /// The callback is registered before the message is sent, so the reply cannot arrive before
        /// the handler exists; the handler unregisters itself. Selected props go out as one unit
        /// each, in the order 4002, 4001, 4003.
        /// </summary>
        void DoClickBtn()
        {
            TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_EnterLevel, OnRegisterEnterLevel);
            Data_C2S_EnterLevel data = new Data_C2S_EnterLevel();
            mLevelString = TSingleBehaviour<GameLevelManagerNew>.Instance.TaskLevelStr;
            data.levelString = mLevelString;
            data.LevelId = mLevelId;

            List<ItemInfo> itemInfos = new List<ItemInfo>();
            if (propsInfo.UseAddition)
            {
                ItemInfo info = new ItemInfo();
                info.tid = 4002;
                info.count = 1;
                itemInfos.Add(info);
            }
            if (propsInfo.UseNoBroken)
            {
                ItemInfo info = new ItemInfo();
                info.tid = 4001;
                info.count = 1;
                itemInfos.Add(info);
            }
            if (propsInfo.UseNoCD)
            {
                ItemInfo info = new ItemInfo();
                info.tid = 4003;
                info.count = 1;
                itemInfos.Add(info);
            }
            data.SelectedItems = itemInfos;
            TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_EnterLevel(data));
        }

        /// <summary>
        /// The error code is compared as a string with the enum member's name. When hearts run
        /// short, the gift panel is shown only if a gift box exists and energyGiftShowed is true;
        /// the flag is then cleared, so the next shortage falls back to the plain tip. In the
        /// heart-shortage branches the buttons stay disabled, because the panel is closing anyway.
        /// </summary>
        public void OnRegisterEnterLevel(IData tempData)
        {
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_EnterLevel, OnRegisterEnterLevel);
            Data_S2C_EnterLevel data = tempData as Data_S2C_EnterLevel;
            if (data.ErrorCode == ErrorCode.ERROR_HP_NOT_ENOUGH.ToString())
            {
                if (TSingleBehaviour<GameDataManager>.Instance.GetDataMall.GetEneryGiftBox() == null)
                {
                    ShowDontEnoughTip();
                }
                else
                {
                    if (TSingleBehaviour<GameDataManager>.Instance.GetDataMall.energyGiftShowed)
                    {
                        ShowEneryGiftPanel();
                        TSingleBehaviour<GameDataManager>.Instance.GetDataMall.energyGiftShowed = false;
                    }
                    else
                    {
                        ShowDontEnoughTip();
                    }
                }
            }
            else
            {
                if (data.GetisEnter)
                {
                    if (TSingleBehaviour<InfenergyManager>.Instance.CheckisInfEnergy || string.IsNullOrEmpty(enterEffect.effectName))
                    {
                        TryEnterKitchen();
                    }
                    else
                    {
                        TryEnterKitchen();
                    }
                }
                else
                {
                    // Any other refusal shows the code in a message box that closes the panel when
                    // confirmed. isFade is cleared here, so Quit's guard lets that close go
                    // through.
                    UIManager.Instance.ShowMessageBox(false, true, string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_levelerror"), data.ErrorCode), CloseWindowPanel, null);
                    this.BtnPlay.enabled = true;
                    this.upgradeBtn.enabled = true;
                    isFade = false;
                }
            }
        }

        /// <summary>
        /// The coroutine is started by name, so it can only be stopped by that same string or by
        /// StopAllCoroutines (as OnDestroy does).
        /// </summary>
        void TryEnterKitchen()
        {
            StartCoroutine("ClickPlayIen");

            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_Exsit_Hall, true));
        }

        /// <summary>
        /// Clearing isFadeEnd makes every gated handler refuse input during the fade-out. The panel
        /// is removed by CloseAction before PlaygameLevel receives the chosen props.
        /// </summary>
        IEnumerator ClickPlayIen()
        {
            isFadeEnd = false;
            anim.Play(fadeOut);
            BtnPlay.enabled = false;
            upgradeBtn.enabled = false;
            yield return new WaitForSeconds(anim[fadeOut].length);
            CloseAction();

            TSingleBehaviour<GameLevelManagerNew>.Instance.PlaygameLevel(propsInfo);
            yield return null;
        }

        /// <summary>
        /// isFade stays true while the upgrade panel is open; that panel's callback clears it,
        /// which re-enables this panel's buttons.
        /// </summary>
        public void ClickUpgradeBtn()
        {
            if (isFadeEnd && !isFade)
            {
                isFade = true;
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                UIManager.Instance.ShowUpgradgePanel(TSingleBehaviour<GameDataManager>.Instance.GetDataPlayer.currentShop, taskData.ThemeSrot, delegate ()
                {
                    isFade = false;
                }, false);
            }
        }

        public void CloseWindowPanel()
        {
            Quit();
        }

        /// <summary>
        /// Does nothing when a fade is already running or the fade-in has not finished. Otherwise
        /// the fade-out ends in OnFadeOutEnd, which closes the panel.
        /// </summary>
        public void Quit()
        {
            if (isFadeEnd && !isFade)
            {
                isFade = true;
                base.FadeOut();
            }
        }

        public override void OnFadeOutEnd()
        {
            StartCoroutine(Closing());
        }

        /// <summary>
        /// Waits one frame, so CloseAction runs after the fade-out callback has returned rather
        /// than inside it.
        /// </summary>
        IEnumerator Closing()
        {
            yield return null;
            CloseAction();
        }

        /// <summary>
        /// Opens the reward info panel for giftId and replaces its title with the elite gift
        /// message.
        /// </summary>
        private void ClickGiftBtn()
        {
            if (isFadeEnd && !isFade)
            {
                UIManager.Instance.ShowUI(PanelViewName.HandBookRewardInfo, delegate (UIOpenResult result)
                {
                    HandBookGiftInfo panel = result.BaseView as HandBookGiftInfo;
                    panel.Init(giftId, 0, false);
                    panel.titleText.text = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("enterelite_giftmessage");
                }, true);
            }
        }

        /// <summary>
        /// In special mode both levelwindowpanelSp and LevelWindowView are deleted, because
        /// isSlider is false there; slider mode deletes levelwindowpanelSpecial and normal mode
        /// deletes LevelWindowView. UpLevelId is reset to 0 in every mode.
        /// </summary>
        void CloseAction()
        {
            TSingleBehaviour<GameLevelManagerNew>.Instance.UpLevelId = 0;
            ResetDungeonMapFade();
            if (isSpecial)
            {
                UIManager.Instance.DelUI(PanelViewName.levelwindowpanelSp);
                CameraController.isCanBeCtr = true;
            }

            if (isSlider)
            {
                UIManager.Instance.DelUI(PanelViewName.levelwindowpanelSpecial);
            }
            else
            {
                UIManager.Instance.DelUI(PanelViewName.LevelWindowView);
            }


        }


        /// <summary>
        /// Not gated by isFade, so the tip can open during other flows. The text key comes from the
        /// same Class_limitedtype entry that InitView used for the icon.
        /// </summary>
        void ClickSpecialImage()
        {
            string title = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(Class_limitedtype.Data[taskData.SpecialConditions].Text);
            UIManager.Instance.ShowTips(true, title, new List<RewardItemInfo>(), SpecialImage.transform, true);
        }

        /// <summary>
        /// The localized string is used as a format string with End_Parameter as its first
        /// argument; the tip is anchored at the icon and has an empty reward list.
        /// </summary>
        void ClickModelImage()
        {
            string title = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("task_time_limit");
            title = string.Format(title, taskData.End_Parameter.ToString());
            UIManager.Instance.ShowTips(true, title, new List<RewardItemInfo>(), modelImage.transform, true);
        }

        /// <summary>
        /// The "as" cast yields null both when the map is not open and when the UI is of another
        /// type, and either case is skipped.
        /// </summary>
        public void ResetDungeonMapFade()
        {
            DungeonMapPanel panel = UIManager.Instance.GetUI(PanelViewName.DungeonMapPanel) as DungeonMapPanel;
            if (panel != null)
            {
                panel.isFade = false;
            }
        }

        /// <summary>
        /// Assumes the fade-in clip starts around the time InitOpen runs, since the wait is the
        /// full clip length measured from this call.
        /// </summary>
        IEnumerator OnFadeEnd()
        {
            yield return new WaitForSeconds(anim[fadeIn].length);
            anim.Play(idleAnimName);
            yield return 0;
        }
        /// <summary>
        /// Only positive level ids run the tutorial check, which is passed 0 as its second
        /// argument.
        /// </summary>
        void DoRookie()
        {
            if (mLevelId > 0)
            {
                TSingleBehaviour<RookieManager>.Instance.CheckRookieStep(mLevelId, 0);
            }
        }
    }
}
