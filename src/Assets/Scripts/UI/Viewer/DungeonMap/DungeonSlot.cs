/*
 * Drives one slot on a dungeon chapter map. Reset reads parentUI.mapData (taskStatusList,
 * taskLists, cliamedGifts) and parentUI's curLevel, curTage and curStage, then puts the slot in
 * one of three modes: building, locked or unlocked. It then lays out the stars, the reward item
 * and the drop icons. Slot clicks unlock the next stage, show a message or start a level. Reward
 * clicks send a take-gift request and handle the reply in OnRegisterGetReward. parentUI.isFade
 * acts as a shared busy flag: handlers set it before acting, and paths that end with only a
 * message clear it again.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.Audio;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.GameServer;
using MessageRegister = Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.Content.TakeLevelGift;
using Assets.Scripts.UI.Component;
using Assets.Scripts.UI.Component.Effect;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using UnityEngine.UI;


namespace Assets.Scripts.UI.Viewer.DungeonMap {
    /// <summary>
    /// Awake must run before Reset, because Reset relies on effect and itemPos. parentUI and index
    /// must be assigned before Reset is called.
    /// </summary>
    public class DungeonSlot : MonoBehaviour {
        /// <summary>
        /// Set by Reset when index is past parentUI.curLevel; a building slot is also checked
        /// first, so building wins over locked in every handler.
        /// </summary>
        private bool isLock;
        /// <summary>
        /// True when index is past parentUI.curTage, meaning the slot belongs to a stage that is
        /// not yet opened.
        /// </summary>
        private bool isBuilding;
        /// <summary>
        /// True only for an unlocked slot whose index equals parentUI.curLevel.
        /// </summary>
        private bool isCur;
        /// <summary>
        /// ResetStars shows only the element at stars - 1, so 2 stars activates element 1 alone and
        /// 0 stars shows none.
        /// </summary>
        public GameObject[] _arryStarObj = new GameObject[3];
        [HideInInspector]
        public int index;
        [HideInInspector]
        public int stars;
        [HideInInspector]
        public int levelId;
        [HideInInspector]
        public int giftTakId;
        [HideInInspector]
        public int chapterId;
        [HideInInspector]
        public DungeonMapPanel parentUI;
        [HideInInspector]
        private bool isFinish;
        public Text indexText;
        public GameObject lockObj;
        public GameObject buildingObj;
        public GameObject unLockObj;
        public GameObject curObj;
        public Image tageGiftImage;
        /// <summary>
        /// Stage reward gift id shown on the first building slot; empty when the stage has none.
        /// </summary>
        private string tageGiftId;
        public Image itemImage;
        public GameObject itemObj;
        public Text itemText;
        public Button slotBtn;
        public Button rewardBtn;
        public Animation anim;
        public Transform textPos;
        public Transform dropGrid;
        public GameObject itemIcon;

        [HideInInspector]
        public List<GameObject> _lstItemIcons = new List<GameObject>();

        /// <summary>
        /// Original local position of itemObj, captured in Awake so the item can be put back after
        /// ResetRewardItem reparents it to parentUI.itemContent.
        /// </summary>
        private Vector3 itemPos = Vector3.zero;

        /// <summary>
        /// Indexed by the type passed to PlayAnim.
        /// </summary>
        public string[] _arryAnimName = new string[8];

        /// <summary>
        /// Indexed like _arryAnimName; slot 5 is the finished effect and slot 7 the current-level
        /// effect.
        /// </summary>
        public string[] _arryEffectName = new string[8];

        [HideInInspector]
        public TemplateEffectCachePlay effect;
        private int typeIndex = 0;
        public string getItemIdle = string.Empty;
        public string getItemUpDown = string.Empty;
        private int nextTaskId;
        /// <summary>
        /// Blocks ClickRewardBtn while DoItemFade is playing its bounce animation.
        /// </summary>
        private bool isItemFade = false;

        private void Awake() {
            isItemFade = false;
            slotBtn.onClick.AddListener(ClickDungeonSlot);
            rewardBtn.onClick.AddListener(ClickRewardBtn);
            effect = GetComponent<TemplateEffectCachePlay>();
            // Copied once here, so later moves of itemObj do not change the saved home position.
            itemPos = new Vector3(itemObj.transform.localPosition.x, itemObj.transform.localPosition.y, itemObj.transform.localPosition.z);
        }

        public void Reset() {
            isItemFade = false;
            rewardBtn.enabled = true;
            // Stops any running DoItemFade or DoPlayAnim so it cannot re-enable the button or
            // change the effect after this reset.
            StopAllCoroutines();

            stars = parentUI.mapData.taskStatusList[index];

            if (effect.effectName != string.Empty) {
                effect.showEffect(false);
                effect.name = string.Empty;
            }

            itemObj.name = "GetItem" + (index + 1).ToString();
            // ResetRewardItem may have moved itemObj under parentUI.itemContent; it is brought
            // home before the state is rebuilt.
            itemObj.transform.SetParent(transform);
            itemObj.transform.localPosition = new Vector3(itemPos.x, itemPos.y, itemPos.z);
            // Building is tested before locked below, so a slot past curTage shows as building
            // even when it is also past curLevel.
            isBuilding = index > parentUI.curTage;
            if (index > parentUI.curLevel) {
                isLock = true;
                isCur = false;
            } else {
                isLock = false;
                isCur = (index == parentUI.curLevel);
            }
            // Clamps stars to the last task. With 3 tasks, stars 1 picks taskLists[index][1], and
            // stars 3 picks element 2 instead of running past the end.
            int _index = stars < parentUI.mapData.taskLists[index].Count ? stars : parentUI.mapData.taskLists[index].Count - 1;
            levelId = parentUI.mapData.taskLists[index][_index];
            isFinish = stars >= parentUI.mapData.taskLists[index].Count;
            tageGiftImage.gameObject.SetActive(false);
            tageGiftId = string.Empty;
            if (isBuilding) {
                buildingObj.SetActive(true);
                lockObj.SetActive(false);
                unLockObj.SetActive(false);
                itemObj.gameObject.SetActive(false);
                RemoveDropItem();
                // Only the first slot after curTage carries the stage gift. StageReward is split
                // on '|' and indexed by curStage, and an empty entry or "0" means no gift.
                if (index == parentUI.curTage + 1) {
                    string _giftID = Class_chapter.Data[parentUI.mapIndex.ToString()].StageReward.Split('|')[parentUI.curStage];
                    if (!string.IsNullOrEmpty(_giftID) && _giftID != "0") {
                        tageGiftId = _giftID;
                        tageGiftImage.gameObject.SetActive(true);
                    }
                }
            } else if (isLock) {
                buildingObj.SetActive(false);
                lockObj.SetActive(true);
                unLockObj.SetActive(false);
                nextTaskId = levelId;
            } else {
                buildingObj.SetActive(false);
                lockObj.SetActive(false);
                unLockObj.SetActive(true);
                curObj.SetActive(isCur);
                ResetStars(isCur);
            }
            indexText.gameObject.SetActive(!isBuilding);
            indexText.text = (index + 1).ToString();
            // Slots up to one past curTage are shown; later slots are hidden and skip reward and
            // drop setup. ResetRewardItem runs first because ResetDropItem reads the giftTakId it
            // sets.
            if (index <= parentUI.curTage + 1) {
                gameObject.SetActive(true);
                ResetRewardItem();
                ResetDropItem();
            } else {
                gameObject.SetActive(false);
            }

            name = "DungeonSlot" + (index + 1).ToString();
        }

        /// <summary>
        /// Destroys only the spawned clones; the itemIcon template stays and is hidden.
        /// </summary>
        private void RemoveDropItem() {
            foreach (var item in _lstItemIcons) {
                Destroy(item);
            }
            _lstItemIcons.Clear();
            itemIcon.SetActive(false);
            dropGrid.gameObject.SetActive(false);
        }

        /// <summary>
        /// Drop icons appear only on open slots with no pending gift. They cover the tasks from
        /// stars onward, so with 3 tasks and stars 1, tasks 1 and 2 are checked.
        /// </summary>
        private void ResetDropItem() {
            RemoveDropItem();
            if (!isBuilding && !isLock && giftTakId == 0) {
                itemIcon.SetActive(true);
                dropGrid.gameObject.SetActive(true);
                for (int i = 0; i < parentUI.mapData.taskLists[index].Count; i++) {
                    if (i >= stars && i < parentUI.mapData.taskLists[index].Count) {
                        int showDrop = Class_task.Data[parentUI.mapData.taskLists[index][i].ToString()].DropLevelShow;
                        // DropLevelShow 0 or 2 means no icon; any other value is used as the item
                        // id for the icon sprite.
                        if (showDrop == 0 || showDrop == 2) {
                            continue;
                        }
                        // The template was activated above so its clones start active; it is
                        // hidden again once the loop ends.
                        GameObject _tempIcon = Instantiate(itemIcon);
                        _tempIcon.transform.SetParent(dropGrid);
                        _tempIcon.transform.localPosition = Vector3.zero;
                        _tempIcon.transform.localScale = Vector3.one;
                        _tempIcon.GetComponent<Image>().sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(Class_item.Data[showDrop.ToString()].Icon, PanelViewName.DungeonMapPanel, typeof(Sprite), false) as Sprite;
                        _lstItemIcons.Add(_tempIcon);
                    }
                }
                if (_lstItemIcons.Count > 0) {
                    dropGrid.GetComponent<Animation>().Play();
                }
                itemIcon.SetActive(false);
            }
        }

        /// <summary>
        /// Hides the slot effect and returns itemObj under this slot.
        /// </summary>
        public void OnRemove() {
            effect.showEffect(false);
            effect.name = string.Empty;
            itemObj.transform.SetParent(transform);
            itemObj.transform.localPosition = new Vector3(itemPos.x, itemPos.y, itemPos.z);
        }

        private void ResetRewardItem() {
            giftTakId = 0;
            // The loop starts at the count of already-claimed gifts. With cliamedGifts 1 and tasks
            // [a, b, c], b is checked, then c, and the first with a gift wins. If the claimed
            // count reaches the task count, the loop does not run.
            for (int i = parentUI.mapData.cliamedGifts[index]; i < parentUI.mapData.taskLists[index].Count; i++) {
                if (parentUI.mapData.taskLists[index].Count > parentUI.mapData.cliamedGifts[index]) {
                    if (Class_task.Data[parentUI.mapData.taskLists[index][i].ToString()].CollectionGet.Key != 0) {
                        giftTakId = parentUI.mapData.taskLists[index][i];
                        break;
                    }
                }
            }
            if (giftTakId != 0) {
                itemObj.gameObject.SetActive(true);
                // Moved under parentUI.itemContent; Reset and OnRemove move it back.
                itemObj.transform.SetParent(parentUI.itemContent);
                string _giftID = Class_task.Data[giftTakId.ToString()].CollectionGet.Key.ToString();
                itemImage.sprite = TSingleBehaviour<PoolManager>.Instance.Spawn(Class_item.Data[_giftID].Icon, PanelViewName.DungeonMapPanel, typeof(Sprite), false) as Sprite;
                itemImage.SetNativeSize();
                itemText.text = string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("unlock_condition"), (index + 1).ToString());
                // A locked slot shows its reward icon with parentUI's gray material.
                if (isLock) {
                    itemImage.material = parentUI.grayMaterial;
                } else {
                    itemImage.material = null;
                }
            } else {
                itemObj.gameObject.SetActive(false);
            }
        }

        private void ResetStars(bool cur) {
            // A current slot with no stars gets effect 7. A finished slot then sets effect 5, and
            // that later call replaces effectName.
            if (cur && stars == 0) {
                effect.effectName = _arryEffectName[7];
                effect.SetGroupName(EnumPoolGroupName.PoolGroup_DungeonSlots);
                effect.showEffect(true);
            }

            if (isFinish) {
                effect.effectName = _arryEffectName[5];
                effect.SetGroupName(EnumPoolGroupName.PoolGroup_DungeonSlots);
                effect.showEffect(true);
            }
            for (int i = 0; i < _arryStarObj.Length; i++) {
                if (stars - 1 == i) {
                    _arryStarObj[i].SetActive(true);
                } else {
                    _arryStarObj[i].SetActive(false);
                }
            }
            // This overrides the curObj state set in Reset, so curObj ends up visible whenever
            // stars is 0.
            curObj.SetActive(stars == 0);
        }

        /// <summary>
        /// Ignored while parentUI.isFade is set or parentUI rejects the click. isFade is set first
        /// and cleared on every path that ends with only a message.
        /// </summary>
        public void ClickDungeonSlot() {
            if (!parentUI.isFade) {
                if (parentUI.CheckMainInterCanclick()) {
                    parentUI.isFade = true;
                    if (isBuilding) {
                        // A building slot can unlock only when the player holds at least
                        // curTageNum of tageUnlockItemId.
                        if (TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetItemCount(parentUI.mapData.tageUnlockItemId) >= parentUI.curTageNum) {
                            string[] _lockArrs = Class_chapter.Data[parentUI.mapData.chapterId.ToString()].UnlockFrontTask.Split('|');
                            // UnlockFrontTask is one entry per stage, split on '|' and read at
                            // curStage - 1. When the list has fewer than curStage entries, the
                            // stage unlocks with no prerequisite.
                            if (_lockArrs.Length >= parentUI.curStage) {
                                string _taskIDStr = _lockArrs[parentUI.curStage - 1];
                                string[] _arr = _taskIDStr.Split('_');
                                if (TSingleBehaviour<GameDataManager>.Instance.GetDataDungeonMap.CheckLevelFinish(_taskIDStr)) {
                                    TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_mission_stageunlock);
                                    parentUI.ClickUnlockDungeonSlot();
                                } else {
                                    // The prerequisite is split on '_'. Part 0 names the chapter.
                                    // If part 1 is "0", the normal text uses part 2 and an
                                    // ordinary or difficulty label taken from part 3. Otherwise
                                    // the hard text uses part 1.
                                    if (_arr.Length >= 4) {
                                        string _str = string.Empty;
                                        if (_arr[1] == "0") {
                                            string _s = _arr[3] == "0" ? TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("ordinary") : TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("difficulty");
                                            _str = string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("UnlockFrontNormalLevelText"), TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(Class_chapter.Data[_arr[0]].Name), _arr[2], _s);
                                        } else {
                                            _str = string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("UnlockFrontHardLevelText"), TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr(Class_chapter.Data[_arr[0]].Name), _arr[1]);
                                        }
                                        UIManager.Instance.ShowRollWord(_str, textPos);
                                    }
                                    parentUI.isFade = false;
                                }
                            } else {
                                TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_mission_stageunlock);
                                parentUI.ClickUnlockDungeonSlot();
                            }
                        } else {
                            FModBridge.ClickWrong();
                            // Without enough unlock items, a slot with a stage gift opens
                            // DungeonGiftPanel and passes LoadCurItemPos as its callback.
                            // Otherwise only a message shows.
                            if (!string.IsNullOrEmpty(tageGiftId) && tageGiftId != "0") {
                                UIManager.Instance.ShowUI(PanelViewName.DungeonGiftPanel, (result) => {
                                    ((DungeonGiftPanel)result.BaseView).Init(TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetItemCount(parentUI.mapData.tageUnlockItemId),
                                        parentUI.curTageNum, tageGiftId, LoadCurItemPos);
                                }, true);
                            } else {
                                UIManager.Instance.ShowRollWord(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_building"), transform);
                            }
                            parentUI.isFade = false;
                        }
                    } else if (isLock) {
                        FModBridge.ClickWrong();
                        UIManager.Instance.ShowRollWord(string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("pause_level"), (index + 1).ToString()) +
                            TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_levellocked"), textPos);
                        parentUI.isFade = false;
                    } else {
                        if (isFinish) {
                            FModBridge.ClickWrong();
                            UIManager.Instance.ShowRollWord(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("task_clear"), textPos);
                            parentUI.isFade = false;
                        } else {
                            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));
                            // isFade is left set on this path.
                            TSingleBehaviour<GameLevelManagerNew>.Instance.PlayGame(levelId, chapterId, 0, index + 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Scans slots in order, and within each slot scans from its first unfinished task for a
        /// task whose DropLevelShow equals tageUnlockItemId. The first match is played. Example:
        /// slot 0 at status 3 of 3 is skipped; slot 1 at status 1 matches at j = 2, giving
        /// _tageCount 2 and _slotIndex 2, so taskLists[1][2] is played.
        /// </summary>
        private void LoadCurItemPos() {
            int _tageCount = 0;
            int _slotIndex = 0;
            bool _itemFind = false;
            for (int i = 0; i < parentUI.mapData.taskLists.Count; i++) {
                if (parentUI.mapData.taskStatusList[i] < parentUI.mapData.taskLists[i].Count) {
                    for (int j = parentUI.mapData.taskStatusList[i]; j < parentUI.mapData.taskLists[i].Count; j++) {
                        if (Class_task.Data[parentUI.mapData.taskLists[i][j].ToString()].DropLevelShow == parentUI.mapData.tageUnlockItemId) {
                            _tageCount = i + 1;
                            _slotIndex = j;
                            _itemFind = true;
                            break;
                        }
                    }
                    if (_itemFind) {
                        break;
                    }
                }
            }
            // _tageCount is a 1-based slot number; with no match it stays 0 and only
            // ResetCurPos(0) runs.
            if (_itemFind) {
                TSingleBehaviour<GameLevelManagerNew>.Instance.PlayGame(parentUI.mapData.taskLists[_tageCount - 1][_slotIndex], parentUI.mapData.chapterId, 0, _tageCount);
            }
            parentUI.ResetCurPos(_tageCount);
        }

        /// <summary>
        /// Also blocked while isItemFade is set, so the bounce animation cannot be restarted
        /// mid-play.
        /// </summary>
        private void ClickRewardBtn() {
            if (!isItemFade && !parentUI.isFade) {
                if (parentUI.CheckMainInterCanclick()) {
                    parentUI.isFade = true;
                    if (isBuilding) {
                        // Same item-count check as ClickDungeonSlot, but no prerequisite task is
                        // checked here.
                        if (TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetItemCount(parentUI.mapData.tageUnlockItemId) >= parentUI.curTageNum) {
                            TSingleBehaviour<FmodManager>.Instance.PlayAudio(AudioEventType.bankname_ui, AudioEventType.fx_mission_stageunlock);
                            parentUI.ClickUnlockDungeonSlot();
                        } else {
                            FModBridge.ClickWrong();
                            UIManager.Instance.ShowRollWord(string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("pause_level"), (index + 1).ToString())
                                + TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_building"), textPos);
                            parentUI.isFade = false;
                        }
                    } else if (isLock) {
                        FModBridge.ClickWrong();
                        // A locked reward only bounces; DoItemFade clears isFade at once.
                        StartCoroutine(DoItemFade());
                    } else {
                        if (giftTakId != 0) {
                            TSingleBehaviour<GameDataManager>.Instance.GetDataItem.ResetLastHPNum();
                            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.Audio_PlayBtnClickAudio, true));

                            // The button stays disabled until the reply arrives, and isFade stays
                            // set on success.
                            rewardBtn.enabled = false;
                            // The callback is registered before the send so the reply cannot
                            // arrive unhandled.
                            TSingle<ServerManager>.Instance.RegisterCallBack(MessageRegister.EnumMessageID.S2C_TakeLevelGift, OnRegisterGetReward);
                            Data_C2S_TakeLevelGift _data = new Data_C2S_TakeLevelGift();
                            // Format is chapter, 0 and the 1-based slot number, so chapter 4 with
                            // index 2 sends "4_0_3".
                            _data.levelString = (chapterId).ToString() + "_" + (0).ToString() + "_" + (index + 1).ToString();
                            _data.taskId = giftTakId;
                            TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_TakeLevelGift(_data));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears isFade immediately, so other slots respond during the bounce. Only this button is
        /// held, through isItemFade, until the up-down clip's length has passed.
        /// </summary>
        IEnumerator DoItemFade() {
            parentUI.isFade = false;
            rewardBtn.enabled = false;
            isItemFade = true;
            Animation _anim = itemObj.GetComponentInChildren<Animation>();
            _anim.Play(getItemUpDown);
            yield return new WaitForSeconds(_anim[getItemUpDown].length);
            _anim.Play(getItemIdle);
            isItemFade = false;
            rewardBtn.enabled = true;
            yield return 0;
        }

        public void OnRegisterGetReward(IData tempData) {
            // Unregistered first, so each request is handled exactly once.
            TSingle<ServerManager>.Instance.UnRegisterCallBack(MessageRegister.EnumMessageID.S2C_TakeLevelGift, OnRegisterGetReward);
            Data_S2C_TakeLevelGift _data = tempData as Data_S2C_TakeLevelGift;
            if (_data.IsSuccess) {
                // The reply's task id is only checked to exist; the reward itself is looked up
                // from this slot's giftTakId.
                if (Class_task.Data.ContainsKey(_data.GetTaskId.ToString())) {
                    int _gitID = Class_task.Data[giftTakId.ToString()].CollectionGet.Key;
                    List<RewardItemInfo> _lstReward = new List<RewardItemInfo>();
                    // A key above 10000 is a gift whose Content is "id_count|id_count". For
                    // example, "101_5|102_1" yields two rewards, and parts without '_' are
                    // skipped. Smaller keys are a single item counted by CollectionGet.Value.
                    if (_gitID > 10000) {
                        string[] _rewardArrays = Class_gift.Data[_gitID.ToString()].Content.Split('|');
                        for (int i = 0; i < _rewardArrays.Length; i++) {
                            string[] _tempArray = _rewardArrays[i].Split('_');
                            if (_tempArray.Length > 1) {
                                RewardItemInfo _tempReward = new RewardItemInfo();
                                _tempReward.id = int.Parse(_tempArray[0]);
                                _tempReward.count = int.Parse(_tempArray[1]);
                                _lstReward.Add(_tempReward);
                            }
                        }
                    } else {
                        RewardItemInfo _tempReward = new RewardItemInfo();
                        _tempReward.id = _gitID;
                        _tempReward.count = Class_task.Data[giftTakId.ToString()].CollectionGet.Value;
                        _lstReward.Add(_tempReward);
                    }
                    // Stores the server's new claimed count locally and in the chapter user data,
                    // so the next Reset starts the gift search after it.
                    parentUI.mapData.cliamedGifts[index] = _data.GiftStatus;
                    TSingleBehaviour<GameDataManager>.Instance.ExUserData.chapter.DoGetGift(chapterId, index + 1, parentUI.mapData.cliamedGifts[index]);
                    UIManager.Instance.ShowGetRewardsBox(_lstReward,
                        () => {
                            // Runs after the rewards box closes. Reset rebuilds the slot from the
                            // updated claimed count. If any reward is the chapter's collection
                            // item, the chapter count is refreshed and the whole panel is reset.
                            Reset();
                            foreach (RewardItemInfo _reInfo in _lstReward) {
                                if (_reInfo.id == parentUI.mapData.collectionId) {
                                    int count = TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetItemCount(_reInfo.id);
                                    TSingleBehaviour<GameDataManager>.Instance.ExUserData.chapter.DoGetItem(parentUI.mapData.chapterId.ToString(), count);
                                    parentUI.ResetPanel();
                                    break;
                                }
                            }
                            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.ET_DUNGEONMAP_ENABLE, true));
                            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.ET_DUNGEONMAP_LOADPAGE, false));
                        },
                        false);
                }
            } else {
                // On failure the message shows the task id and error code, and both the button and
                // the busy flag are released.
                UIManager.Instance.ShowRollWord(string.Format(TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("msg_chapterunlockerror"), _data.GetTaskId, _data.ErrorCode), textPos);
                rewardBtn.enabled = true;
                parentUI.isFade = false;
            }
        }

        public void PlayAnim(int type) {
            // Stored in a field because the coroutine reads it both before and after its wait.
            typeIndex = type;
            StartCoroutine(DoPlayAnim());
        }

        IEnumerator DoPlayAnim() {
            // Disabling, stopping and re-enabling the Animation clears any clip in progress so the
            // new one restarts from its beginning.
            anim.enabled = false;
            anim.Stop();
            anim.enabled = true;
            // The panel stays busy for the clip's length; building slots skip the clip and release
            // the flag at once.
            parentUI.isFade = true;
            if (!isBuilding) {
                anim.Play(_arryAnimName[typeIndex]);
                effect.effectName = _arryEffectName[typeIndex];
                effect.SetGroupName(EnumPoolGroupName.PoolGroup_DungeonSlots, 1f);
                effect.showEffect(true);
                yield return new WaitForSeconds(anim[_arryAnimName[typeIndex]].length);
                if (isCur) {
                    effect.effectName = _arryEffectName[7];
                    effect.SetGroupName(EnumPoolGroupName.PoolGroup_DungeonSlots);
                    effect.showEffect(true);
                }
                // Type 4 swaps its effect for the next one (index 5, the finished effect) once its
                // clip ends.
                if (typeIndex == 4) {
                    effect.effectName = string.Empty;
                    effect.showEffect(false);
                    effect.effectName = _arryEffectName[typeIndex + 1];
                    effect.SetGroupName(EnumPoolGroupName.PoolGroup_DungeonSlots);
                    effect.showEffect(true);
                }
            }
            parentUI.isFade = false;
            // Only the name is cleared; the effect that is showing is not hidden here.
            effect.effectName = string.Empty;
            yield return 0;
        }

        /// <summary>
        /// Removes the button listeners added in Awake and stops any coroutine still running on
        /// this slot.
        /// </summary>
        private void OnDestroy() {
            slotBtn.onClick.RemoveListener(ClickDungeonSlot);
            rewardBtn.onClick.RemoveListener(ClickRewardBtn);
            StopAllCoroutines();
        }
    }
}
