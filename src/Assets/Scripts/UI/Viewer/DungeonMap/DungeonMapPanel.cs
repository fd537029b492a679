/*
 * Runs the scrolling chapter map. Init reads the chapter's record from user data, builds a paged
 * scroll view, places pooled level, gift, side and reward slots, and scrolls to the current level.
 * The progress counters curLevel, curStage, curTage, curTageNum and curItemNum come from mapData,
 * and placement and unlock code reads them, so ResetPanel recomputes them before it redraws.
 * Unlock clicks send server requests; their callbacks update chapter data, store pending animation
 * keys, and refresh. PlayUpdateEffect reads those keys back and plays them. Events registered in
 * Awake and removed in OnDestroy let other views refresh, hide or reload the map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.GameLevelPhaseUnlock;
using Assets.Scripts.GameServer.Content.GameLevelSideUnlock;
using Assets.Scripts.GameServer.Content.GetKeyValue;
using Assets.Scripts.GameServer.Content.SetKeyValue;
using Assets.Scripts.GameServer.Content.UpgradeSlotUnlock;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.Scene2D;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UI.Component.Effect;
using Assets.Scripts.UI.Data;
using Assets.Scripts.UI.Enum;
using Assets.Scripts.UI.Viewer.MainInter;
using DG.Tweening;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.UI.Viewer.DungeonMap
{
    /// <summary>
    /// Panel for one chapter. The slot lists below are filled during Init and the refresh methods,
    /// and each helper reads the shared progress counters, so those counters must be current before
    /// any layout call.
    /// </summary>
    public class DungeonMapPanel : UI_Panel_Base
    {
        public Material grayMaterial;
        /// <summary>
        /// Content size captured right after scrollView.Init, once the page count has fixed the
        /// content width.
        /// </summary>
        private Vector2 contentSize;
        /// <summary>
        /// Anchor transforms for the chapter's levels, copied in order from the pooled position
        /// prefab. Index i is level i, and lookups such as curTage + 1 and ResetCurPos index into
        /// this list.
        /// </summary>
        [HideInInspector]
        public List<Transform> _lstDungeonPos = new List<Transform>();

        /// <summary>
        /// Anchors that hold chapter gift chests. A chest's index in this list is the index passed
        /// to its Init and used in giftIdList.
        /// </summary>
        [HideInInspector]
        public List<Transform> _lstGiftPos = new List<Transform>();

        /// <summary>
        /// Level slots currently spawned under position slots. LoadDungeonSlot adds to it and
        /// RemoveDungeonSlot takes entries out.
        /// </summary>
        [HideInInspector]
        public List<DungeonSlot> _lstDungeonSlot = new List<DungeonSlot>();

        /// <summary>
        /// Side slots found on the visible map pages. Their order matches siderTaskDic,
        /// siderUnlockList and curSiderList, and DoPlayerSliderEffect treats its keys as indexes
        /// into this list.
        /// </summary>
        [HideInInspector]
        public List<SpecialDungeonSlot> _lstSpecialDungeonSlot = new List<SpecialDungeonSlot>();

        /// <summary>
        /// End-of-chapter effect objects. They are reset, idled, clicked and finished together, and
        /// only those flagged isLast get the callback in DoFinishEffectEnd.
        /// </summary>
        [HideInInspector]
        public List<DungeonMapEndEffect> _lstFinishEffectSlot = new List<DungeonMapEndEffect>();

        [HideInInspector]
        public List<DungeonUpgradeSlot> _lstDungeonUpgradeSlot = new List<DungeonUpgradeSlot>();

        [HideInInspector]
        public List<ChapterGiftSlot> _lstGiftSlot = new List<ChapterGiftSlot>();

        /// <summary>
        /// Chapter ids that are unlocked but whose unlock effect is not yet listed in the stored
        /// key-value string. Filled in OnRegisterGetFinishKV.
        /// </summary>
        [HideInInspector]
        public Dictionary<string, bool> _dcChapterUnlock = new Dictionary<string, bool>();

        /// <summary>
        /// Reward slots cloned from mapAdSlot. Their count is compared with the ad manager's show
        /// limit before another is added.
        /// </summary>
        [HideInInspector]
        public List<MapRewardSlot> _lsMapRewardSlot = new List<MapRewardSlot>();

        public GameObject panel;

        public Transform content;

        public Transform mapContent;

        public Transform dungeonContent;

        public Transform itemContent;

        public AutoScrollView scrollView;

        public GameObject lockItemObj;

        public GameObject clickEffect;

        public Slider lockProgress;

        public Text lockItemText;

        public Image lockItemImage;

        public GameObject clickMask;

        /// <summary>
        /// Inactive template. LoadMapAdSlot activates it only while it clones it, so the copies
        /// start active.
        /// </summary>
        public MapRewardSlot mapAdSlot;

        /// <summary>
        /// Server key-value key whose value is a '|' separated list of chapter ids whose unlock
        /// effect has been recorded.
        /// </summary>
        private string unlockChapterEffect = "unlockchaptereffect";

        /// <summary>
        /// Cached value of the unlockChapterEffect key from the last GetKeyValue response.
        /// SetFinishUnlockEffect appends to it.
        /// </summary>
        private string chapterKeyStrs = string.Empty;

        /// <summary>
        /// Prefix of the level slot prefab name. LoadDungeonSlot appends the chapter id, "_kitchen"
        /// and the task's theme, e.g. chapter 3, theme 2 gives "DungeonSlot_map3_kitchen2".
        /// </summary>
        private string dungeonSlotRes = "DungeonSlot_map";

        private string giftSlotRes = "ChapterGiftSlot_map";

        private string dungeonPosRes = "DungeonSlotPos_map";

        /// <summary>
        /// Format string filled with mapIndex, e.g. 3 gives "fx_dungeonSlider_map3_Finish".
        /// </summary>
        private string finishSliderEffect = "fx_dungeonSlider_map{0}_Finish";

        /// <summary>
        /// Number of pages the scroll view is built with, and the bound that ResetDungeonPosSlot
        /// clamps the first visible page to.
        /// </summary>
        private int mapCount = 14;

        [HideInInspector]
        public int curMapObjIndex;

        /// <summary>
        /// Page index where the search for a map-ad position starts. It is reset to -1 in Init, so
        /// no ad is placed until ResetCurPos sets it.
        /// </summary>
        [HideInInspector]
        public int curMapAdMapObjIndex;

        [HideInInspector]
        public int mapIndex;

        [HideInInspector]
        public chapterData mapData;

        [HideInInspector]
        public int curLevel;

        /// <summary>
        /// 1-based number of the current stage, never below 1 (see LoadTage).
        /// </summary>
        [HideInInspector]
        public int curStage;

        /// <summary>
        /// Index of the last level in all stages up to curStage, so curTage + 1 is the first level
        /// of the next, still locked stage.
        /// </summary>
        [HideInInspector]
        public int curTage;

        /// <summary>
        /// Number of unlock items the next stage requires, or 0 if tageNum has no entry for
        /// curStage.
        /// </summary>
        [HideInInspector]
        public int curTageNum;

        [HideInInspector]
        public int curItemNum;

        public TemplateEffectCachePlay effect;

        private Action closeCallBack;

        private Sprite itemSprite;

        /// <summary>
        /// Busy flag. It is raised while a fade, an effect or a server round-trip is in progress,
        /// and the matching callback or coroutine lowers it where this class has one.
        /// </summary>
        [HideInInspector]
        public bool isFade;

        public override EnumUILayer Layer => EnumUILayer.Dungeon;

        /// <summary>
        /// Listeners are added in Awake so they exist before Init dispatches ET_DUNGEONMAPINITEND.
        /// OnDestroy removes each of them.
        /// </summary>
        private void Awake()
        {
            EventMgr.Instance.AddEventListener<int>(EnumEventType.ET_DUNGEONMAP_UPDATE, OnUpdatePanel);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_DUNGEONMAP_ENABLE, OnPanelEnable);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_DUNGEONMAP_LOADPAGE, OnPanelReLoad);
            EventMgr.Instance.AddEventListener<int>(EnumEventType.ET_DUNGEONMAPRES_UPDATE, OnUpdatePanelRes);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_DUNGEONMAPINITEND, OnDungeonMapInitEnd);
            EventMgr.Instance.AddEventListener<string>(EnumEventType.ET_SLIDERUNLOCKEND, OnSliderUnlockEnd);
            EventMgr.Instance.AddEventListener<string>(EnumEventType.ET_DUNGEON_STAGE_UNLOCKEND, OnDungeonStageUnlockEnd);
            EventMgr.Instance.AddEventListener<int>(EnumEventType.ET_ROOKIE_FINISH, OnRookieFinish);
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_MAPAD_UPDATE, OnUpdateMapAd);
        }

        /// <summary>
        /// Order matters. mapData must be loaded before the counters and sprite, scrollView.Init
        /// before the content size is read, and the position space before position slots,
        /// ResetCurPos and ResetUnlockItem, all of which index _lstDungeonPos.
        /// </summary>
        public void Init(int ChapterId)
        {
            mapAdSlot.gameObject.SetActive(false);
            curMapAdMapObjIndex = -1;
            mapIndex = ChapterId;
            mapData = GameDataManager.Instance.ExUserData.chapter.GetChapterDataList()[mapIndex];
            itemSprite = PoolManager.Instance.Spawn(Class_item.Data[mapData.collectionId.ToString()].Icon, PanelViewName.DungeonMapPanel, typeof(Sprite)) as Sprite;
            curItemNum = mapData.itemNum;
            LoadCurLevel();
            LoadTage();
            scrollView.viewSlot.GetComponent<MapBkSlot>().ResetSize();
            // Chapter id 99 gets a single page. Every other chapter gets mapCount (14) pages.
            if (mapIndex == 99)
            {
                scrollView.Init(1);
            }
            else
            {
                scrollView.Init(mapCount);
            }
            contentSize = new Vector2(scrollView.content.sizeDelta.x, scrollView.content.sizeDelta.y);
            LoadDungeonPosSpace();
            LoadDungeonPosSlot();
            LoadSpecialDungeonSlot();
            LoadFinishEffectSlot();
            // ResetCurPos also runs ResetDungeonPosSlot, which reloads the side slots that
            // LoadSpecialDungeonSlot has just collected.
            ResetCurPos(curLevel);
            ResetUnlockItem();
            ResetSpecialDungeonSlot();
            scrollView.scrollView.onValueChanged.AddListener(OnDragScrollView);
            StartCoroutine(FadeInEnd());
            // This panel's own OnDungeonMapInitEnd receives this event once, then unregisters
            // itself.
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.ET_DUNGEONMAPINITEND, data: true));
        }

        /// <summary>
        /// Returns the main interface's canClickBtn, or true when no main interface is open.
        /// </summary>
        public bool CheckMainInterCanclick()
        {
            MainInterFace mainInterFace = UIManager.Instance.GetUI(PanelViewName.MainInterFace) as MainInterFace;
            if (mainInterFace != null)
            {
                return mainInterFace.canClickBtn;
            }
            return true;
        }

        /// <summary>
        /// Creates and initializes the main interface on first use. Later calls only reactivate it.
        /// </summary>
        public void ShowMainInterFace()
        {
            if (UIManager.Instance.GetUI(PanelViewName.MainInterFace) == null)
            {
                UIManager.Instance.ShowUI(PanelViewName.MainInterFace, delegate (UIOpenResult result)
                {
                    (result.BaseView as MainInterFace).Init();
                });
            }
            else
            {
                UIManager.Instance.GetUI(PanelViewName.MainInterFace).gameObject.SetActive(value: true);
            }
        }

        /// <summary>
        /// Disabling the ScrollRect stops the player from dragging the map. Slots are not touched.
        /// </summary>
        public void SetCanbeDungeon(bool canDungeon)
        {
            scrollView.scrollView.enabled = canDungeon;
        }

        public void OnUpdatePanel(CoreEvent<int> e)
        {
            ResetPanel();
        }

        public void OnUpdatePanelRes(CoreEvent<int> e)
        {
            ResetResInfo();
        }

        /// <summary>
        /// Shows or hides the map and the main interface together.
        /// </summary>
        public void OnPanelEnable(CoreEvent<bool> data)
        {
            panel.SetActive(data.Data);
            if (UIManager.Instance.GetUI(PanelViewName.MainInterFace) != null)
            {
                (UIManager.Instance.GetUI(PanelViewName.MainInterFace) as MainInterFace).gameObject.SetActive(data.Data);
            }
        }

        /// <summary>
        /// Refreshes slots, effects and the unlock marker after another page returns to the map.
        /// When the tutorial is not running and the event carries true, it also picks the next
        /// level through ReLoadLevelWindow.
        /// </summary>
        public void OnPanelReLoad(CoreEvent<bool> data)
        {
            if (UIManager.Instance.GetUI(PanelViewName.MainInterFace) != null)
            {
                (UIManager.Instance.GetUI(PanelViewName.MainInterFace) as MainInterFace).Reset();
            }
            // Activates clickMask. CheckRookie schedules DoMaskAcitve, which deactivates it after
            // 0.5 s.
            ResetSlotBtnAct(act: true);
            ResetFinishEffectSlot();
            ResetDungeonUradgeSlot();
            ResetUnlockItem();
            ResetResInfo();
            PlayUpdateEffect();
            DoFinishEffectIdle();
            CheckRookie();
            if (!RookieManager.Instance.isRookie && data.Data)
            {
                ReLoadLevelWindow();
            }
        }

        /// <summary>
        /// Runs once after Init. The click mask is raised and the main interface shown. When guide
        /// 1004 is done but 2003 is not, that rookie step is checked directly; otherwise
        /// CheckRookie runs. Both paths drop the mask after 0.5 s.
        /// </summary>
        private void OnDungeonMapInitEnd(CoreEvent<bool> e)
        {
            ResetSlotBtnAct(act: true);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_DUNGEONMAPINITEND, OnDungeonMapInitEnd);
            ShowMainInterFace();
            if (GameDataManager.Instance.GetDataGuide.CheckHasGuided(1004) && !GameDataManager.Instance.GetDataGuide.CheckHasGuided(2003))
            {
                RookieManager.Instance.CheckRookieStep(9002L, 4);
                Invoke("DoMaskAcitve", 0.5f);
            }
            else
            {
                CheckRookie();
            }
        }

        /// <summary>
        /// Only a finish value of 1 acts: every end effect slot is clicked as if by the player.
        /// </summary>
        private void OnRookieFinish(CoreEvent<int> e)
        {
            int data = e.Data;
            if (data == 1)
            {
                foreach (DungeonMapEndEffect item in _lstFinishEffectSlot)
                {
                    item.OnClickBtn();
                }
            }
        }

        public void OnUpdateMapAd(CoreEvent<bool> e)
        {
            if (e.Data)
            {
                LoadMapAdSlot();
            }
        }

        /// <summary>
        /// When finishLevGuide is set, steps 2 and 3 of that guide are checked. During the tutorial
        /// the map is scrolled back to curLevel so the guided level is on screen.
        /// </summary>
        private void CheckRookie()
        {
            if (GameDataManager.Instance.GetDataGuide.finishLevGuide > 0)
            {
                RookieManager.Instance.CheckRookieStep(GameDataManager.Instance.GetDataGuide.finishLevGuide, 2);
                RookieManager.Instance.CheckRookieStep(GameDataManager.Instance.GetDataGuide.finishLevGuide, 3);
            }
            if (RookieManager.Instance.isRookie)
            {
                ResetCurPos(curLevel);
            }
            Invoke("DoMaskAcitve", 0.5f);
        }

        /// <summary>
        /// CancelInvoke also drops any other pending DoMaskAcitve calls, so several schedules from
        /// init and CheckRookie end in one mask removal.
        /// </summary>
        private void DoMaskAcitve()
        {
            CancelInvoke("DoMaskAcitve");
            ResetSlotBtnAct(act: false);
        }

        /// <summary>
        /// If a story is tied to this side-unlock key, the main interface is hidden while it plays
        /// and shown again from the story's completion callback. Otherwise the interface is shown
        /// at once.
        /// </summary>
        private void OnSliderUnlockEnd(CoreEvent<string> e)
        {
            if (StoryManager.Instance.CheckStory(EnumStoryTriggerType.UnlockBranchPass, e.Data))
            {
                if (UIManager.Instance.GetUI(PanelViewName.MainInterFace) != null)
                {
                    UIManager.Instance.GetUI(PanelViewName.MainInterFace).gameObject.SetActive(value: false);
                }
                StoryManager.Instance.TriggerStory(EnumStoryTriggerType.UnlockBranchPass, e.Data, delegate
                {
                    ShowMainInterFace();
                });
            }
            else
            {
                ShowMainInterFace();
            }
        }

        /// <summary>
        /// Same flow as OnSliderUnlockEnd, for stage unlocks. The key is "chapterId_tageId" as
        /// dispatched by OnRegisterUnlockTage.
        /// </summary>
        private void OnDungeonStageUnlockEnd(CoreEvent<string> e)
        {
            if (StoryManager.Instance.CheckStory(EnumStoryTriggerType.StagePassUnlock, e.Data))
            {
                if (UIManager.Instance.GetUI(PanelViewName.MainInterFace) != null)
                {
                    UIManager.Instance.GetUI(PanelViewName.MainInterFace).gameObject.SetActive(value: false);
                }
                StoryManager.Instance.TriggerStory(EnumStoryTriggerType.StagePassUnlock, e.Data, delegate
                {
                    ShowMainInterFace();
                });
            }
            else
            {
                ShowMainInterFace();
            }
        }

        /// <summary>
        /// Rereads the chapter record and recomputes the counters before redrawing, because every
        /// reset method below reads them.
        /// </summary>
        public void ResetPanel()
        {
            mapData = GameDataManager.Instance.ExUserData.chapter.GetChapterDataList()[mapIndex];
            curItemNum = mapData.itemNum;
            LoadCurLevel();
            LoadTage();
            ResetDungeonPosSlot();
            ResetUnlockItem();
            ResetSpecialDungeonSlot();
        }

        public void ResetResInfo()
        {
        }

        public void LoadCurLevel()
        {
            curLevel = mapData.curDungeon;
        }

        /// <summary>
        /// Worked example: taskTage [3,4,5] and mapData.curTage 2 give curStage 2, curTageNum =
        /// tageNum[2], and curTage = 3 + 4 - 1 = 6. Levels 0 to 6 belong to unlocked stages, and
        /// level 7 is the first locked one. A curTage of 0 is raised to stage 1.
        /// </summary>
        public void LoadTage()
        {
            curStage = 0;
            curTage = 0;
            curTageNum = 0;
            curStage = mapData.curTage;
            if (curStage < 1)
            {
                curStage = 1;
            }
            if (curStage < mapData.tageNum.Count)
            {
                curTageNum = mapData.tageNum[curStage];
            }
            for (int i = 0; i < curStage; i++)
            {
                curTage += mapData.taskTage[i];
            }
            curTage--;
        }

        /// <summary>
        /// Takes the chapter's position prefab from the pool, places it under dungeonContent, and
        /// copies its anchors. Each gift anchor gets a pooled chest initialized with its running
        /// index and the gift id at that index, so giftIdList needs an entry for every gift anchor.
        /// </summary>
        public void LoadDungeonPosSpace()
        {
            _lstDungeonPos.Clear();
            _lstGiftPos.Clear();
            GameObject cache = PoolManager.Instance.GetCache(dungeonPosRes + mapData.chapterId, EnumPoolGroupName.PoolGroup_DungeonMapPanel);
            cache.transform.SetParent(dungeonContent);
            cache.transform.localScale = Vector3.one;
            cache.transform.localPosition = Vector3.zero;
            DungeonSlotPosSpace component = cache.GetComponent<DungeonSlotPosSpace>();
            foreach (Transform item in component._lstDungeonPos)
            {
                _lstDungeonPos.Add(item);
            }
            foreach (Transform item2 in component._lstGiftPos)
            {
                // Each gift position holds the chapter's chest of that index (Level's count, Gift's id).
                ChapterGiftSlot gift = PoolManager.Instance.GetCache(giftSlotRes + mapData.chapterId, EnumPoolGroupName.PoolGroup_DungeonSlots).GetComponent<ChapterGiftSlot>();
                gift.transform.SetParent(item2);
                gift.transform.localScale = Vector3.one;
                gift.transform.localPosition = Vector3.zero;
                gift.parentUI = this;
                gift.Init(_lstGiftPos.Count, mapData.giftIdList[_lstGiftPos.Count]);
                _lstGiftSlot.Add(gift);
                _lstGiftPos.Add(item2);
            }
        }

        /// <summary>
        /// Numbers the position slots in list order and links them back to this panel. These
        /// indexes are the ones LoadDungeonSlot checks against taskLists.
        /// </summary>
        public void LoadDungeonPosSlot()
        {
            int num = 0;
            foreach (Transform item in _lstDungeonPos)
            {
                DungeonPosSlot component = item.GetComponent<DungeonPosSlot>();
                component.index = num;
                component.parentUI = this;
                num++;
            }
        }

        /// <summary>
        /// Shows the unlock marker only while stages remain (taskTage.Count &gt; curStage). It sits
        /// 110 units below the first locked level, with the item count as "owned/needed" and a
        /// matching progress bar. The click effect plays only when enough items are owned and the
        /// stage's prerequisite level, entry curStage - 1 of the '|' separated UnlockFrontTask, is
        /// finished.
        /// </summary>
        public void ResetUnlockItem()
        {
            if (mapData.taskTage.Count > curStage)
            {
                lockItemObj.SetActive(value: true);
                // SetParent keeps world position by default, so the object is moved under the
                // anchor to apply the local offset, then reparented to the anchor's parent while
                // keeping that spot.
                lockItemObj.transform.SetParent(_lstDungeonPos[curTage + 1]);
                lockItemObj.transform.localPosition = new Vector3(0f, -110f, 0f);
                lockItemObj.transform.SetParent(_lstDungeonPos[curTage + 1].parent);
                lockItemImage.sprite = (PoolManager.Instance.Spawn(Class_item.Data[mapData.tageUnlockItemId.ToString()].Icon, PanelViewName.DungeonMapPanel, typeof(Sprite)) as Sprite);
                lockItemImage.SetNativeSize();
                lockItemText.text = GameDataManager.Instance.GetDataItem.GetItemCount(mapData.tageUnlockItemId) + "/" + curTageNum;
                lockProgress.value = (float)GameDataManager.Instance.GetDataItem.GetItemCount(mapData.tageUnlockItemId) / curTageNum;
                bool flag = false;
                string[] array = Class_chapter.Data[mapData.chapterId.ToString()].UnlockFrontTask.Split('|');
                if (array.Length >= curStage)
                {
                    array[curStage - 1].Split('_');
                    if (GameDataManager.Instance.GetDataDungeonMap.CheckLevelFinish(array[curStage - 1]))
                    {
                        flag = true;
                    }
                }
                if (GameDataManager.Instance.GetDataItem.GetItemCount(mapData.tageUnlockItemId) >= curTageNum && flag)
                {
                    clickEffect.SetActive(value: true);
                    clickEffect.transform.SetParent(_lstDungeonPos[curTage + 1]);
                    clickEffect.transform.localPosition = new Vector3(0f, -30f, 0f);
                    clickEffect.transform.SetParent(_lstDungeonPos[curTage + 1].parent);
                    clickEffect.GetComponent<Animation>().Play();
                }
                else
                {
                    clickEffect.SetActive(value: false);
                }
            }
            else
            {
                lockItemObj.SetActive(value: false);
                clickEffect.SetActive(value: false);
            }
        }

        /// <summary>
        /// Recomputes the first visible page from the content offset and clamps it so the visible
        /// pages stay inside mapCount. For example, with pages 1000 wide and x at -2500, page 2 is
        /// first. With 3 view slots, a computed 12 becomes 14 - 3 = 11. Each view slot is then
        /// rebound to consecutive pages.
        /// </summary>
        public void ResetDungeonPosSlot()
        {
            int num = (int)(0f - content.localPosition.x / scrollView.viewSlot.GetComponent<RectTransform>().rect.width);
            num = ((num + scrollView._lstViewSlot.Count < mapCount) ? num : (mapCount - scrollView._lstViewSlot.Count));
            scrollView.curslotId = 0;
            scrollView.curid = num;
            foreach (UIScrollSlot item in scrollView._lstViewSlot)
            {
                item.Reset(num);
                item.ResetPos();
                num++;
            }
            foreach (DungeonSlot item2 in _lstDungeonSlot)
            {
                item2.Reset();
            }
            foreach (Transform item3 in _lstDungeonPos)
            {
                // Each position slot rechecks whether it is on screen. This runs on every scroll
                // through OnDragScrollView as well.
                item3.GetComponent<DungeonPosSlot>().CheckPos();
            }
            // The pages have new backgrounds: their side slots take the place of the old ones.
            _lstSpecialDungeonSlot.Clear();
            LoadSpecialDungeonSlot();
            ResetSpecialDungeonSlot();
        }

        public void ResetSlotBtnAct(bool act)
        {
            clickMask.SetActive(act);
        }

        /// <summary>
        /// Called with a position slot whose index is inside taskLists. It takes a pooled slot
        /// prefab chosen by chapter and by the theme of the level's first task, attaches it to the
        /// anchor and registers it. Positions past the task list get no slot.
        /// </summary>
        public void LoadDungeonSlot(DungeonPosSlot posSlot)
        {
            if (posSlot.index < mapData.taskLists.Count)
            {
                string text = Class_task.Data[mapData.taskLists[posSlot.index][0].ToString()].ThemeSrot.ToString();
                DungeonSlot component = PoolManager.Instance.GetCache(dungeonSlotRes + mapData.chapterId + "_kitchen" + text, EnumPoolGroupName.PoolGroup_DungeonSlots).GetComponent<DungeonSlot>();
                component.transform.SetParent(posSlot.transform);
                component.transform.localScale = Vector3.one;
                component.transform.localPosition = Vector3.zero;
                posSlot.DungeonSlot = component;
                component.index = posSlot.index;
                component.chapterId = mapIndex;
                component.parentUI = this;
                _lstDungeonSlot.Add(component);
                component.Reset();
            }
        }

        public void RemoveDungeonSlot(DungeonSlot slot)
        {
            _lstDungeonSlot.Remove(slot);
        }

        public void LoadFinishEffectSlot()
        {
            GetFinishEffect();
        }

        /// <summary>
        /// GetKeyValue is sent with no key list, and the callback picks out the unlockChapterEffect
        /// entry. The callback unregisters itself, so each call handles one response.
        /// </summary>
        public void GetFinishEffect()
        {
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_GetKeyValue, OnRegisterGetFinishKV);
            ServerManager.Instance.SendMessage(new Message_C2S_GetKeyValue(null));
        }

        /// <summary>
        /// Splits the stored string, e.g. "1|2", into ids. Every unlocked chapter other than "99"
        /// and not in that list is flagged in _dcChapterUnlock as still owing its unlock effect.
        /// </summary>
        public void OnRegisterGetFinishKV(IData tempData)
        {
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_GetKeyValue, OnRegisterGetFinishKV);
            string valueByKey = (tempData as Data_S2C_GetKeyValue).GetValueByKey(unlockChapterEffect);
            chapterKeyStrs = valueByKey;
            List<string> list = new List<string>();
            if (!string.IsNullOrEmpty(chapterKeyStrs))
            {
                string[] array = chapterKeyStrs.Split('|');
                foreach (string item in array)
                {
                    list.Add(item);
                }
            }
            foreach (Class_chapter value in Class_chapter.Data.Values)
            {
                if (GameDataManager.Instance.GetDataChapter.IsUnlock(value.ID) && value.ID != "99" && !list.Contains(value.ID))
                {
                    _dcChapterUnlock.Add(value.ID, value: true);
                }
            }
        }

        /// <summary>
        /// Appends the chapter key to the cached list and saves it, e.g. "1|2" plus "3" gives
        /// "1|2|3", and an empty cache gives just "3".
        /// </summary>
        public void SetFinishUnlockEffect(string chapterKey)
        {
            Data_C2S_SetKeyValue data_C2S_SetKeyValue = new Data_C2S_SetKeyValue();
            data_C2S_SetKeyValue.Key = unlockChapterEffect;
            string value = chapterKeyStrs;
            value = ((!string.IsNullOrEmpty(chapterKeyStrs)) ? (chapterKeyStrs + "|" + chapterKey) : chapterKey);
            data_C2S_SetKeyValue.Value = value;
            ServerManager.Instance.SendMessage(new Message_C2S_SetKeyValue(data_C2S_SetKeyValue));
        }

        /// <summary>
        /// Adds at most one reward slot per call. It returns early unless ad rewards are shown,
        /// function 115 is open, and fewer slots exist than the show limit. It then searches
        /// downward from curMapAdMapObjIndex for a page that has saved ad position data, and
        /// attaches the slot only if that page is among the visible view slots.
        /// </summary>
        public void LoadMapAdSlot()
        {
            if (!MapAdManager.Instance.ShowADRewardBtn() || !GameDataManager.Instance.GetDataFunctionInfo.GetFunctionInfo().Contains(115) || _lsMapRewardSlot.Count >= MapAdManager.Instance.GetShowAdNum())
            {
                return;
            }
            int num = -1;
            if (GameDataManager.Instance.ExUserData.advert.GetMapAdPosData().ContainsKey(mapIndex))
            {
                // Counts down, so the highest stored page at or below the start index wins. A
                // start of -1 skips the loop and leaves num at -1.
                for (int num2 = curMapAdMapObjIndex; num2 >= 0; num2--)
                {
                    if (GameDataManager.Instance.ExUserData.advert.GetMapAdPosData()[mapIndex].ContainsKey(num2))
                    {
                        num = num2;
                        break;
                    }
                }
            }
            MapBkSlot mapBkSlot = null;
            if (num < 0)
            {
                return;
            }
            foreach (UIScrollSlot item in scrollView._lstViewSlot)
            {
                MapBkSlot component = item.GetComponent<MapBkSlot>();
                if (component.slotId == num)
                {
                    mapBkSlot = component;
                    break;
                }
            }
            if (!(mapBkSlot != null))
            {
                return;
            }
            // Instantiate copies the template's active state, so the template is switched on only
            // while the clone is made, then switched off again.
            mapAdSlot.gameObject.SetActive(value: true);
            MapAdData mapAdData = GameDataManager.Instance.ExUserData.advert.GetMapAdData(mapIndex, num);
            MapRewardSlot mapRewardSlot = UnityEngine.Object.Instantiate(mapAdSlot);
            mapRewardSlot.parentUI = this;
            mapRewardSlot.mapBK = mapBkSlot;
            mapRewardSlot.Init(mapAdData, mapBkSlot.mapBkObj.transform);
            mapBkSlot.mapAdSlot = mapRewardSlot;
            _lsMapRewardSlot.Add(mapRewardSlot);
            mapAdSlot.gameObject.SetActive(value: false);
        }

        /// <summary>
        /// Only slots tracked in the list are destroyed, so a repeated call for the same slot does
        /// nothing.
        /// </summary>
        public void RemoveMapAdSlot(MapRewardSlot slot)
        {
            if (_lsMapRewardSlot.Contains(slot))
            {
                UnityEngine.Object.Destroy(slot.gameObject);
                _lsMapRewardSlot.Remove(slot);
            }
        }

        public void ResetFinishEffectSlot()
        {
            foreach (DungeonMapEndEffect item in _lstFinishEffectSlot)
            {
                item.Reset();
            }
        }

        public void ResetDungeonUradgeSlot()
        {
            foreach (DungeonUpgradeSlot itemSlot in _lstDungeonUpgradeSlot)
            {
                itemSlot.Reset();
            }
        }

        /// <summary>
        /// Walks the side slots page by page in view-slot order and takes only the first
        /// siderTaskDic.Count of them. Each gets its unlock threshold from siderUnlockList at the
        /// same running index, plus the chapter's collection sprite.
        /// </summary>
        public void LoadSpecialDungeonSlot()
        {
            int num = 0;
            foreach (UIScrollSlot item2 in scrollView._lstViewSlot)
            {
                foreach (SpecialDungeonSlot item in item2.GetComponent<MapBkSlot>().mapBkObj._lstSpecialDungeonSlot)
                {
                    if (num < mapData.siderTaskDic.Count)
                    {
                        item.needNum = mapData.siderUnlockList[num];
                        item.imageSprite = itemSprite;
                        item.parentUI = this;
                        _lstSpecialDungeonSlot.Add(item);
                        num++;
                    }
                }
            }
        }

        /// <summary>
        /// Each side slot shows the current item total and the task at its progress index. The
        /// index is clamped to the last task, e.g. 3 tasks with curSiderList 5 gives task index 2.
        /// curSiderList and siderTaskDic must have an entry for every collected slot.
        /// </summary>
        public void ResetSpecialDungeonSlot()
        {
            int num = 0;
            foreach (SpecialDungeonSlot item in _lstSpecialDungeonSlot)
            {
                item.curNum = curItemNum;
                int num2 = mapData.curSiderList[num];
                if (num2 >= mapData.siderTaskDic[num].Count)
                {
                    num2 = mapData.siderTaskDic[num].Count - 1;
                }
                item.dungeonId = mapData.siderTaskDic[num][num2];
                item.Reset();
                num++;
            }
        }

        /// <summary>
        /// Scrolls so the target level's anchor sits 500 units in from the right edge: x =
        /// -(anchorX - viewWidth + 500), clamped between viewWidth - contentWidth and 0. For
        /// example, anchorX 3000 and viewWidth 1200 give -2300. A target at or past the list end
        /// uses the anchor before it.
        /// </summary>
        public void ResetCurPos(int targetLevel)
        {
            if (targetLevel >= _lstDungeonPos.Count)
            {
                float num = 0f - (_lstDungeonPos[targetLevel - 1].localPosition.x - scrollView.GetComponent<RectTransform>().rect.width + 500f);
                if (num > 0f)
                {
                    num = 0f;
                }
                else if (num < scrollView.GetComponent<RectTransform>().rect.width - content.GetComponent<RectTransform>().rect.width)
                {
                    num = scrollView.GetComponent<RectTransform>().rect.width - content.GetComponent<RectTransform>().rect.width;
                }
                content.localPosition = new Vector3(num, content.localPosition.y, 0f);
            }
            else
            {
                float num2 = 0f - (_lstDungeonPos[targetLevel].localPosition.x - scrollView.GetComponent<RectTransform>().rect.width + 500f);
                if (num2 > 0f)
                {
                    num2 = 0f;
                }
                else if (num2 < scrollView.GetComponent<RectTransform>().rect.width - content.GetComponent<RectTransform>().rect.width)
                {
                    num2 = scrollView.GetComponent<RectTransform>().rect.width - content.GetComponent<RectTransform>().rect.width;
                }
                content.localPosition = new Vector3(num2, content.localPosition.y, 0f);
            }
            ResetDungeonPosSlot();
            // When no reward slot exists yet, the ad search starts from the highest page number
            // now visible.
            if (_lsMapRewardSlot.Count <= 0 && MapAdManager.Instance.ShowADRewardBtn())
            {
                int num3 = 0;
                foreach (UIScrollSlot item in scrollView._lstViewSlot)
                {
                    MapBkSlot component = item.GetComponent<MapBkSlot>();
                    num3 = ((num3 >= component.slotId) ? num3 : component.slotId);
                }
                curMapAdMapObjIndex = num3;
                LoadMapAdSlot();
            }
        }

        /// <summary>
        /// Picks the level to focus, in priority order, and returns after the first match. num2
        /// counts the levels in unlocked stages. A level whose first task is undone comes first;
        /// then the next stage's first level, if it can be unlocked; then the chapter's final
        /// level; then a level with a task that drops the unlock item; then levels whose second or
        /// third task is next.
        /// </summary>
        public void ReLoadLevelWindow()
        {
            int num = 0;
            int num2 = 0;
            for (int i = 0; i < mapData.curTage; i++)
            {
                num2 += mapData.taskTage[i];
            }
            for (int j = 0; j < mapData.taskStatusList.Count; j++)
            {
                // taskStatusList[j] is the index of the level's next task, so 0 means no task
                // done. curLevel equal to num2 means the player stands on the stage boundary, so
                // this pass is skipped there.
                if (mapData.taskStatusList[j] == 0 && curLevel >= j && curLevel != num2)
                {
                    num = j + 1;
                    // The first task starts automatically only if it has no collection requirement
                    // (key 0) or the level's gift has been claimed. Either way the map scrolls to
                    // the level.
                    if (Class_task.Data[mapData.taskLists[j][0].ToString()].CollectionGet.Key == 0 || mapData.cliamedGifts[j] > 0)
                    {
                        GameLevelManagerNew.Instance.PlayGame(mapData.taskLists[j][0], mapData.chapterId, 0, num);
                    }
                    ResetCurPos(num);
                    return;
                }
            }
            // At the boundary with enough unlock items: if stages remain and the prerequisite
            // level is finished, focus the next level. If every stage is open, focus curLevel when
            // an end effect's superEffect is active and the Vehicleunlock chapter's front level
            // and star count are met.
            if (curLevel == num2 && GameDataManager.Instance.GetDataItem.GetItemCount(mapData.tageUnlockItemId) >= curTageNum)
            {
                if (mapData.curTage < mapData.taskTage.Count)
                {
                    bool flag2 = false;
                    string[] array = Class_chapter.Data[mapData.chapterId.ToString()].UnlockFrontTask.Split('|');
                    if (array.Length >= curStage)
                    {
                        array[curStage - 1].Split('_');
                        if (GameDataManager.Instance.GetDataDungeonMap.CheckLevelFinish(array[curStage - 1]))
                        {
                            flag2 = true;
                        }
                    }
                    if (flag2)
                    {
                        num = curLevel + 1;
                        ResetCurPos(num);
                        return;
                    }
                }
                else if (mapData.curTage == mapData.taskTage.Count)
                {
                    string vehicleunlock = Class_chapter.Data[mapData.chapterId.ToString()].Vehicleunlock;
                    if (Class_chapter.Data.ContainsKey(vehicleunlock))
                    {
                        int unlocklevel = Class_chapter.Data[vehicleunlock].Unlocklevel;
                        int yellowStarNum = GameDataManager.Instance.GetDataItem.GetYellowStarNum();
                        bool flag3 = GameDataManager.Instance.GetDataDungeonMap.CheckLevelFinish(Class_chapter.Data[vehicleunlock].UnlockFrontLevel);
                        bool flag4 = true;
                        foreach (DungeonMapEndEffect item in _lstFinishEffectSlot)
                        {
                            if (item.superEffect.activeInHierarchy)
                            {
                                flag4 = false;
                                break;
                            }
                        }
                        if (!flag4 && flag3 && yellowStarNum >= unlocklevel)
                        {
                            num = curLevel;
                            ResetCurPos(num);
                            return;
                        }
                    }
                }
            }
            int num3 = 0;
            bool flag5 = false;
            // Searches each level's remaining tasks, from its status index onward, for the first
            // one whose DropLevelShow equals the stage unlock item, and starts it.
            for (int k = 0; k < mapData.taskLists.Count; k++)
            {
                if (mapData.taskStatusList[k] >= mapData.taskLists[k].Count)
                {
                    continue;
                }
                for (int l = mapData.taskStatusList[k]; l < mapData.taskLists[k].Count; l++)
                {
                    if (Class_task.Data[mapData.taskLists[k][l].ToString()].DropLevelShow == mapData.tageUnlockItemId)
                    {
                        num = k + 1;
                        num3 = l;
                        flag5 = true;
                        break;
                    }
                }
                if (flag5)
                {
                    break;
                }
            }
            if (flag5)
            {
                GameLevelManagerNew.Instance.PlayGame(mapData.taskLists[num - 1][num3], mapData.chapterId, 0, num);
                ResetCurPos(num);
                return;
            }
            // Levels at status 1 start task 1 and status 2 start task 2, and only if that task has
            // no collection requirement. So taskLists for such levels must hold at least 2 or 3
            // tasks.
            for (int m = 0; m < mapData.taskStatusList.Count; m++)
            {
                if (mapData.taskStatusList[m] == 1 && curLevel >= m && m < mapData.taskLists.Count)
                {
                    num = m + 1;
                    if (Class_task.Data[mapData.taskLists[m][1].ToString()].CollectionGet.Key == 0)
                    {
                        GameLevelManagerNew.Instance.PlayGame(mapData.taskLists[m][1], mapData.chapterId, 0, num);
                    }
                    ResetCurPos(num);
                    return;
                }
            }
            for (int n = 0; n < mapData.taskStatusList.Count; n++)
            {
                if (mapData.taskStatusList[n] == 2 && curLevel >= n && n < mapData.taskLists.Count)
                {
                    num = n + 1;
                    if (Class_task.Data[mapData.taskLists[n][2].ToString()].CollectionGet.Key == 0)
                    {
                        GameLevelManagerNew.Instance.PlayGame(mapData.taskLists[n][2], mapData.chapterId, 0, num);
                    }
                    ResetCurPos(num);
                    return;
                }
            }
        }

        private void OnDragScrollView(Vector2 arg0)
        {
            foreach (Transform item in _lstDungeonPos)
            {
                item.GetComponent<DungeonPosSlot>().CheckPos();
            }
        }

        /// <summary>
        /// tageUnLockUpgrade is read at the current stage before the request goes out. A nonzero
        /// entry means unlocking the stage also unlocks that upgrade, so both requests are sent,
        /// each with its own callback.
        /// </summary>
        public void ClickUnlockDungeonSlot()
        {
            int curTage = mapData.curTage;
            RequestUnlockDungeonSlot();
            if (mapData.tageUnLockUpgrade[curTage] != 0)
            {
                RequestUnlockUpgradeSlot(mapData.tageUnLockUpgrade[curTage]);
            }
        }

        /// <summary>
        /// Asks the server to unlock stage curTage + 1 of this chapter. The reply is handled once
        /// by OnRegisterUnlockTage.
        /// </summary>
        public void RequestUnlockDungeonSlot()
        {
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_GameLevelPhaseUnlock, OnRegisterUnlockTage);
            Data_C2S_GameLevelPhaseUnlock data_C2S_GameLevelPhaseUnlock = new Data_C2S_GameLevelPhaseUnlock();
            data_C2S_GameLevelPhaseUnlock.chapterId = mapData.chapterId;
            data_C2S_GameLevelPhaseUnlock.tageId = mapData.curTage + 1;
            ServerManager.Instance.SendMessage(new Message_C2S_GameLevelPhaseUnlock(data_C2S_GameLevelPhaseUnlock));
        }

        /// <summary>
        /// On success the local chapter data is updated first. The levels of the newly opened stage
        /// are then queued for their slot animation. Any gift is shown, and the refresh, effects
        /// and ET_DUNGEON_STAGE_UNLOCKEND event follow after it is closed, or at once if there is
        /// no gift. On error a message is shown and isFade is lowered.
        /// </summary>
        public void OnRegisterUnlockTage(IData tempData)
        {
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_GameLevelPhaseUnlock, OnRegisterUnlockTage);
            Data_S2C_GameLevelPhaseUnlock s2cData = tempData as Data_S2C_GameLevelPhaseUnlock;
            if (string.IsNullOrEmpty(s2cData.ErrorCode))
            {
                GameDataManager.Instance.ExUserData.chapter.DoUnlockTage(s2cData.ChapterId, s2cData.TageId);
                List<int> list = new List<int>();
                // curStage still holds the value from before ResetPanel. With taskTage [3,4,5] and
                // curStage 2, levels 7 to 11 get keys "chapterId_8_0" through "chapterId_12_0":
                // one-based level numbers with state 0.
                int stage = curStage;
                int num = curStage + 1;
                if (num > stage)
                {
                    int num2 = 0;
                    for (int i = 0; i < stage; i++)
                    {
                        num2 += mapData.taskTage[i];
                    }
                    int num3 = 0;
                    for (int j = 0; j < num; j++)
                    {
                        num3 += mapData.taskTage[j];
                    }
                    for (int k = num2; k < num3; k++)
                    {
                        list.Add(k);
                    }
                }
                if (list.Count > 0)
                {
                    string text = string.Empty;
                    foreach (int item in list)
                    {
                        if (text != string.Empty)
                        {
                            text += "|";
                        }
                        text = text + mapData.chapterId + "_" + (item + 1) + "_" + 0;
                    }
                    DungeonMapAnimManager.Instance.SetKeyValue(DungeonMapAnimManager.dungeonSlotAnim, text);
                }
                if (s2cData.GiftId != 0 && Class_gift.Data.ContainsKey(s2cData.GiftId.ToString()))
                {
                    List<RewardItemInfo> list2 = new List<RewardItemInfo>();
                    // Gift content is '|' separated "itemId_count" pairs, e.g. "101_5|102_1". Each
                    // part must parse as int.
                    string[] array = Class_gift.Data[s2cData.GiftId.ToString()].Content.Split('|');
                    for (int l = 0; l < array.Length; l++)
                    {
                        string text2 = array[l];
                        RewardItemInfo rewardItemInfo = new RewardItemInfo();
                        string[] array2 = text2.Split('_');
                        rewardItemInfo.id = int.Parse(array2[0]);
                        rewardItemInfo.count = int.Parse(array2[1]);
                        list2.Add(rewardItemInfo);
                    }
                    UIManager.Instance.ShowGetRewardsBox(list2, delegate
                    {
                        ResetPanel();
                        PlayUpdateEffect();
                        EventMgr.Instance.DispatchEvent(new CoreEvent<string>(EnumEventType.ET_DUNGEON_STAGE_UNLOCKEND, mapData.chapterId + "_" + s2cData.TageId));
                    });
                }
                else if (s2cData.GiftId != 0)
                {
                    UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr("mapad_error") + s2cData.GiftId, base.transform);
                    ResetPanel();
                    PlayUpdateEffect();
                    EventMgr.Instance.DispatchEvent(new CoreEvent<string>(EnumEventType.ET_DUNGEON_STAGE_UNLOCKEND, mapData.chapterId + "_" + s2cData.TageId));
                }
                else
                {
                    ResetPanel();
                    PlayUpdateEffect();
                    EventMgr.Instance.DispatchEvent(new CoreEvent<string>(EnumEventType.ET_DUNGEON_STAGE_UNLOCKEND, mapData.chapterId + "_" + s2cData.TageId));
                }
            }
            else
            {
                UIManager.Instance.ShowRollWord(string.Format(LanguageManager.Instance.GetLanguageStr("msg_unlocktageerror"), s2cData.ChapterId, s2cData.TageId, s2cData.ErrorCode));
                isFade = false;
            }
        }

        /// <summary>
        /// Requests unlock of one side slot. isFade stays raised until OnRegisterUnlockSider gets
        /// the reply.
        /// </summary>
        public void ClickUnlockSiderSlot(int siderId)
        {
            isFade = true;
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_GameLevelSideUnlock, OnRegisterUnlockSider);
            Data_C2S_GameLevelSideUnlock data_C2S_GameLevelSideUnlock = new Data_C2S_GameLevelSideUnlock();
            data_C2S_GameLevelSideUnlock.chapterId = mapData.chapterId;
            data_C2S_GameLevelSideUnlock.siderId = siderId;
            ServerManager.Instance.SendMessage(new Message_C2S_GameLevelSideUnlock(data_C2S_GameLevelSideUnlock));
        }

        /// <summary>
        /// On success the local data is updated and a slider animation is queued under
        /// "chapterId_index_0". siderId - 1 makes the index zero-based for _lstSpecialDungeonSlot.
        /// The chapter's collection item count is then passed to DoGetItem and the side slots are
        /// refreshed from the new itemNum.
        /// </summary>
        public void OnRegisterUnlockSider(IData tempData)
        {
            isFade = false;
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_GameLevelSideUnlock, OnRegisterUnlockSider);
            Data_S2C_GameLevelSideUnlock data_S2C_GameLevelSideUnlock = tempData as Data_S2C_GameLevelSideUnlock;
            if (string.IsNullOrEmpty(data_S2C_GameLevelSideUnlock.ErrorCode))
            {
                GameDataManager.Instance.ExUserData.chapter.DoUnlockSider(data_S2C_GameLevelSideUnlock.ChapterId, data_S2C_GameLevelSideUnlock.SiderId);
                string text = mapData.chapterId + "_" + (data_S2C_GameLevelSideUnlock.SiderId - 1) + "_" + 0;
                DungeonMapAnimManager.Instance.SetKeyValue(DungeonMapAnimManager.dungeonSliderAnim, text);
                int itemCount = GameDataManager.Instance.GetDataItem.GetItemCount(int.Parse(Class_chapter.Data[mapData.chapterId.ToString()].Collection));
                GameDataManager.Instance.ExUserData.chapter.DoGetItem(mapData.chapterId.ToString(), itemCount);
                curItemNum = mapData.itemNum;
                ResetSpecialDungeonSlot();
                PlayUpdateEffect();
            }
            else
            {
                UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr(data_S2C_GameLevelSideUnlock.ErrorCode));
            }
        }

        /// <summary>
        /// Sends both the stage unlock and the upgrade unlock. Their replies are handled separately
        /// and in whatever order they arrive.
        /// </summary>
        public void ClickUnlockUpgradeSlot(int kitchenId)
        {
            RequestUnlockDungeonSlot();
            RequestUnlockUpgradeSlot(kitchenId);
        }

        public void RequestUnlockUpgradeSlot(int kitchenId)
        {
            isFade = true;
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_UpgradeSlotUnlock, OnRegisterUnlockUpgrade);
            Data_C2S_UpgradeSlotUnlock data_C2S_UpgradeSlotUnlock = new Data_C2S_UpgradeSlotUnlock();
            data_C2S_UpgradeSlotUnlock.chapterId = mapData.chapterId;
            data_C2S_UpgradeSlotUnlock.upgradeId = kitchenId;
            ServerManager.Instance.SendMessage(new Message_C2S_UpgradeSlotUnlock(data_C2S_UpgradeSlotUnlock));
        }

        public void OnRegisterUnlockUpgrade(IData tempData)
        {
            isFade = false;
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_UpgradeSlotUnlock, OnRegisterUnlockUpgrade);
            Data_S2C_UpgradeSlotUnlock data_S2C_UpgradeSlotUnlock = tempData as Data_S2C_UpgradeSlotUnlock;
            if (string.IsNullOrEmpty(data_S2C_UpgradeSlotUnlock.ErrorCode))
            {
                GameDataManager.Instance.ExUserData.chapter.DoUnlockUpgrade(data_S2C_UpgradeSlotUnlock.ChapterId, data_S2C_UpgradeSlotUnlock.UpgradeId);
                ResetDungeonUradgeSlot();
                DoUpgradeBuildEffect(data_S2C_UpgradeSlotUnlock.UpgradeId);
            }
            else
            {
                UIManager.Instance.ShowRollWord(LanguageManager.Instance.GetLanguageStr(data_S2C_UpgradeSlotUnlock.ErrorCode));
            }
        }

        /// <summary>
        /// Plays the unlock effect on every upgrade slot with the matching kitchenId.
        /// </summary>
        private void DoUpgradeBuildEffect(int kitchenId)
        {
            foreach (DungeonUpgradeSlot item in _lstDungeonUpgradeSlot)
            {
                if (item.kitchenId == kitchenId)
                {
                    item.DoUnlockEffect();
                }
            }
        }

        /// <summary>
        /// Raises isFade and fetches the server key-value store. OnRegisterGetKV then plays any
        /// queued slot and slider animations and lowers the flag.
        /// </summary>
        public void PlayUpdateEffect()
        {
            isFade = true;
            foreach (DungeonSlot item in _lstDungeonSlot)
            {
                string.IsNullOrEmpty(item.effect.effectName);
            }
            foreach (SpecialDungeonSlot item2 in _lstSpecialDungeonSlot)
            {
                string.IsNullOrEmpty(item2.effect.effectName);
            }
            ServerManager.Instance.RegisterCallBack(EnumMessageID.S2C_GetKeyValue, OnRegisterGetKV);
            ServerManager.Instance.SendMessage(new Message_C2S_GetKeyValue(null));
        }

        /// <summary>
        /// Each animation key is handled only when it holds a value. Both handlers clear their key
        /// afterwards, so a queued animation plays once.
        /// </summary>
        public void OnRegisterGetKV(IData tempData)
        {
            isFade = false;
            ServerManager.Instance.UnRegisterCallBack(EnumMessageID.S2C_GetKeyValue, OnRegisterGetKV);
            Data_S2C_GetKeyValue data_S2C_GetKeyValue = tempData as Data_S2C_GetKeyValue;
            string valueByKey = data_S2C_GetKeyValue.GetValueByKey(DungeonMapAnimManager.dungeonSlotAnim);
            if (!string.IsNullOrEmpty(valueByKey))
            {
                DoPlayerSlotEffect(valueByKey);
            }
            string valueByKey2 = data_S2C_GetKeyValue.GetValueByKey(DungeonMapAnimManager.dungeonSliderAnim);
            if (!string.IsNullOrEmpty(valueByKey2))
            {
                DoPlayerSliderEffect(valueByKey2);
            }
        }

        /// <summary>
        /// Parses "chapter_level_state" entries separated by '|' and keeps only this chapter's,
        /// with the highest state per level. Levels are one-based, hence index + 1. Example:
        /// "5_8_0|5_8_1|6_2_0" in chapter 5 gives {8:1}, so the slot with index 7 plays animation
        /// 1. Every part must parse as int.
        /// </summary>
        public void DoPlayerSlotEffect(string value)
        {
            Dictionary<int, int> dictionary = new Dictionary<int, int>();
            if (!string.IsNullOrEmpty(value))
            {
                string[] array = value.Split('|');
                foreach (string obj in array)
                {
                    string[] array2 = obj.Split('_');
                    if (array2.Length >= 3 && int.Parse(array2[0]) == mapData.chapterId)
                    {
                        if (!dictionary.ContainsKey(int.Parse(array2[1])))
                        {
                            dictionary.Add(int.Parse(array2[1]), int.Parse(array2[2]));
                        }
                        else
                        {
                            dictionary[int.Parse(array2[1])] = ((dictionary[int.Parse(array2[1])] > int.Parse(array2[2])) ? dictionary[int.Parse(array2[1])] : int.Parse(array2[2]));
                        }
                    }
                }
            }
            foreach (DungeonSlot item in _lstDungeonSlot)
            {
                if (dictionary.ContainsKey(item.index + 1))
                {
                    item.PlayAnim(dictionary[item.index + 1]);
                }
            }
            DungeonMapAnimManager.Instance.SetKeyValue(DungeonMapAnimManager.dungeonSlotAnim, string.Empty);
        }

        /// <summary>
        /// Same parsing as DoPlayerSlotEffect, but keys are zero-based side slot indexes. State 0
        /// plays the Unlock animation. State 1 plays the chapter finish effect, then the Finished
        /// animation. Any other state is skipped.
        /// </summary>
        public void DoPlayerSliderEffect(string value)
        {
            Dictionary<int, int> dictionary = new Dictionary<int, int>();
            if (!string.IsNullOrEmpty(value))
            {
                string[] array = value.Split('|');
                foreach (string obj in array)
                {
                    string[] array2 = obj.Split('_');
                    if (array2.Length >= 3 && int.Parse(array2[0]) == mapData.chapterId)
                    {
                        if (!dictionary.ContainsKey(int.Parse(array2[1])))
                        {
                            dictionary.Add(int.Parse(array2[1]), int.Parse(array2[2]));
                        }
                        else
                        {
                            dictionary[int.Parse(array2[1])] = ((dictionary[int.Parse(array2[1])] > int.Parse(array2[2])) ? dictionary[int.Parse(array2[1])] : int.Parse(array2[2]));
                        }
                    }
                }
            }
            foreach (KeyValuePair<int, int> item in dictionary)
            {
                switch (item.Value)
                {
                    default:
                        continue;
                    case 0:
                        _lstSpecialDungeonSlot[item.Key].DoUnlockEffect(DungeonSliderAnimType.Unlock);
                        continue;
                    case 1:
                        break;
                }
                PlaySliderFinishEffect();
                _lstSpecialDungeonSlot[item.Key].DoUnlockEffect(DungeonSliderAnimType.Finished);
            }
            DungeonMapAnimManager.Instance.SetKeyValue(DungeonMapAnimManager.dungeonSliderAnim, string.Empty);
        }

        /// <summary>
        /// Plays the chapter's slider finish effect from the panel's pool group. The coroutine
        /// clears the effect name and lowers isFade after 2 seconds.
        /// </summary>
        public void PlaySliderFinishEffect()
        {
            effect.effectName = string.Format(finishSliderEffect, mapIndex);
            effect.SetGroupName(EnumPoolGroupName.PoolGroup_DungeonMapPanel, 6f);
            effect.showEffect(isShow: true);
            StartCoroutine(PlaySliderEndEffect());
        }

        private IEnumerator PlaySliderEndEffect()
        {
            isFade = true;
            yield return new WaitForSeconds(2f);
            effect.effectName = string.Empty;
            isFade = false;
            yield return 0;
        }

        /// <summary>
        /// Puts every end effect into its idle state. It runs after the fade-in and after each
        /// reload.
        /// </summary>
        public void DoFinishEffectIdle()
        {
            foreach (DungeonMapEndEffect item in _lstFinishEffectSlot)
            {
                item.DoIdle();
            }
        }

        /// <summary>
        /// Stops scrolling and tweens the content over 0.3 s to x = viewWidth - contentLength, its
        /// far end. The callback goes only to end effects flagged isLast, and the rest get null.
        /// </summary>
        public void DoFinishEffectEnd(Action callBack)
        {
            isFade = true;
            scrollView.EndScroll();
            scrollView.content.DOLocalMoveX(scrollView.GetComponent<RectTransform>().rect.width - scrollView.contentLength, 0.3f);
            foreach (DungeonMapEndEffect item in _lstFinishEffectSlot)
            {
                if (item.isLast)
                {
                    item.DoFinish(callBack);
                }
                else
                {
                    item.DoFinish(null);
                }
            }
        }

        /// <summary>
        /// Waits for the fade-in clip's length from anim, then plays queued animations and idles
        /// the end effects, so they start once the panel is fully visible.
        /// </summary>
        private IEnumerator FadeInEnd()
        {
            isFade = true;
            yield return new WaitForSeconds(anim[fadeIn].length);
            PlayUpdateEffect();
            DoFinishEffectIdle();
            yield return 0;
        }

        /// <summary>
        /// Rebuilds the scene's objects and player textures, deletes this panel through UIManager,
        /// then calls closeCallBack if one is set.
        /// </summary>
        public override void OnFadeOutEnd()
        {
            SceneRoot.instance.objectRoot.ReLoadObjs();
            SceneRoot.instance.playerRoot.ReInsPlayersTex();
            UIManager.Instance.DelUI(PanelViewName.DungeonMapPanel);
            if (closeCallBack != null)
            {
                closeCallBack();
            }
        }

        /// <summary>
        /// Waits for the transition animation's length, then dispatches EnterDungeonMap with false.
        /// </summary>
        private IEnumerator DoCloseScreen()
        {
            yield return new WaitForSeconds(ManagerChangeAnimation.Instance.AnimLength(true));
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.EnterDungeonMap, data: false));
            yield return 0;
        }

        /// <summary>
        /// Handles EnterDungeonMap once: it removes itself, closes the panel through OnFadeOutEnd,
        /// and opens the transition animation.
        /// </summary>
        private void OnExitDungeonMap(CoreEvent<bool> e)
        {
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.EnterDungeonMap, OnExitDungeonMap);
            OnFadeOutEnd();
            ManagerChangeAnimation.Instance.Open();
        }

        /// <summary>
        /// Destroys both pool groups this panel spawned from (level and gift slots, position prefab
        /// and effects) and removes every listener added in Awake, plus the scroll listener from
        /// Init.
        /// </summary>
        private void OnDestroy()
        {
            bool flag = Scenen2DCamera.Instance != null;
            scrollView.scrollView.onValueChanged.RemoveListener(OnDragScrollView);
            if (PoolManager.Instance != null)
            {
                PoolManager.Instance.DestroyCacheAndPool(EnumPoolGroupName.PoolGroup_DungeonSlots);
                PoolManager.Instance.DestroyCacheAndPool(EnumPoolGroupName.PoolGroup_DungeonMapPanel);
            }
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_DUNGEONMAP_UPDATE, OnUpdatePanel);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_DUNGEONMAP_ENABLE, OnPanelEnable);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_DUNGEONMAP_LOADPAGE, OnPanelReLoad);
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_DUNGEONMAPRES_UPDATE, OnUpdatePanelRes);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_DUNGEONMAPINITEND, OnDungeonMapInitEnd);
            EventMgr.Instance.RemoveEventListener<string>(EnumEventType.ET_SLIDERUNLOCKEND, OnSliderUnlockEnd);
            EventMgr.Instance.RemoveEventListener<string>(EnumEventType.ET_DUNGEON_STAGE_UNLOCKEND, OnDungeonStageUnlockEnd);
            EventMgr.Instance.RemoveEventListener<int>(EnumEventType.ET_ROOKIE_FINISH, OnRookieFinish);
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_MAPAD_UPDATE, OnUpdateMapAd);
        }
    }
}
