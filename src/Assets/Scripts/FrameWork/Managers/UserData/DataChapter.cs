/*
 * Builds and keeps the client-side view of chapter progress. LoadChapterDatas turns each row of
 * the chapter config table into a chapterData by parsing its '|' and '_' separated columns. It
 * then overlays the player's dungeon map records and the server chapter info taken from
 * GameDataManager. The Do* methods apply single later events to those same objects (a finished
 * dungeon, a claimed gift, an unlocked stage, side line or upgrade slot, a new item count), so
 * LoadChapterDatas must run before them. Four dictionaries hold the state: three are emptied on
 * each load, while the side-line progress in _dicChapterCurSider survives reloads. DoDungeonFinish
 * also queues map animation keys on DungeonMapAnimManager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UDCore.UD;
using Assets.Scripts.GameServer.Network.UserData;
using UDCore;
using UD = UDCore.UD;


namespace Assets.Scripts.FrameWork.Managers.UserData
{
    public class DataChapter : UserDataBase
    {
        /// <summary>
        /// Returns the live dictionary itself, not a copy, so callers see later Do* updates, and
        /// anything they change lands in this object's state.
        /// </summary>
        public Dictionary<int, chapterData> GetChapterDataList()
        {
            return _lstchapterData;
        }
        public void LoadChapterDatas()
        {
            // Map records are grouped by chapter ID and then by a string key; only the record
            // values are read below.
            Dictionary<int, Dictionary<string, ClientTaskDataInfo>> mapInfo = UD.Unity.TSingleBehaviour<GameDataManager>.Instance.GetDataDungeonMap.GetDungeonMapInfo();
            // _dicChapterCurSider is not cleared here, so side-line progress from an earlier load
            // is kept (see the check on tempSliderIndex below).
            _lstChapterCurDungeons.Clear();
            _lstChapterItemNum.Clear();
            _lstchapterData.Clear();
            // Counts the chapters handled in this load; it is compared with
            // _dicChapterCurSider.Count to decide whether a chapter still needs a side-line entry.
            int tempSliderIndex = 0;
            foreach (var chapter in Class_chapter.Data.Values)
            {
                chapterData tempData = new chapterData();
                tempData.chapterId = int.Parse(chapter.ID);
                ClientChapterInfo chapterInfo = null;
                // 读取chapterTask表，begin
                string[] tempTaskArray = chapter.Taskid.Split('|');
                // A status slot and a claimed-gift slot are added for every task ID, but a dungeon
                // list only for IDs found in the chaptertask table, so taskLists can be shorter
                // than taskStatusList.
                for (int i = 0; i < tempTaskArray.Length; i++)
                {
                    string task = tempTaskArray[i];
                    if (Class_chaptertask.Data.ContainsKey(task))
                    {
                        List<int> dungeons = new List<int>();
                        // taskID holds the task's dungeon IDs separated by '|'; int.Parse throws
                        // on an empty or non-numeric piece.
                        string[] idArray = Class_chaptertask.Data[task].taskID.Split('|');
                        foreach (string id in idArray)
                        {
                            dungeons.Add(int.Parse(id));
                        }
                        tempData.taskLists.Add(dungeons);
                    }
                    tempData.taskStatusList.Add(0);
                    tempData.cliamedGifts.Add(0);
                }
                tempData.unlocklevel = chapter.Unlocklevel;
                // Unlockcost is a '|' list of itemId_itemNum pairs: "1001_5|1002_3" yields two
                // items, 1001 x5 and 1002 x3. A piece without '_' makes tempItemArr[1] throw.
                if (!string.IsNullOrEmpty(chapter.Unlockcost))
                {
                    tempTaskArray = chapter.Unlockcost.Split('|');
                    for (int i = 0; i < tempTaskArray.Length; i++)
                    {
                        string str = tempTaskArray[i];
                        ItemFrameWork item = new ItemFrameWork();
                        string[] tempItemArr = str.Split('_');
                        item.itemId = int.Parse(tempItemArr[0]);
                        item.itemNum = int.Parse(tempItemArr[1]);
                        tempData.unlockCostList.Add(item);
                    }
                }
                // 读取chaptertask表，end
                if (!string.IsNullOrEmpty(chapter.Sidetask1))
                {
                    // Sidetask1 to Sidetask4 go into siderTaskDic under keys 0 to 3; an empty
                    // column leaves its key out, so the keys need not be contiguous.
                    List<int> sliderlist = new List<int>();
                    tempTaskArray = chapter.Sidetask1.Split('|');
                    for (int i = 0; i < tempTaskArray.Length; i++)
                    {
                        string str = tempTaskArray[i];
                        sliderlist.Add(int.Parse(str));
                    }
                    tempData.siderTaskDic.Add(0, sliderlist);
                }
                if (!string.IsNullOrEmpty(chapter.Sidetask2))
                {
                    List<int> sliderlist = new List<int>();
                    tempTaskArray = chapter.Sidetask2.Split('|');
                    for (int i = 0; i < tempTaskArray.Length; i++)
                    {
                        string str = tempTaskArray[i];
                        sliderlist.Add(int.Parse(str));
                    }
                    tempData.siderTaskDic.Add(1, sliderlist);
                }
                if (!string.IsNullOrEmpty(chapter.Sidetask3))
                {
                    List<int> sliderlist = new List<int>();
                    tempTaskArray = chapter.Sidetask3.Split('|');
                    for (int i = 0; i < tempTaskArray.Length; i++)
                    {
                        string str = tempTaskArray[i];
                        sliderlist.Add(int.Parse(str));
                    }
                    tempData.siderTaskDic.Add(2, sliderlist);
                }
                if (!string.IsNullOrEmpty(chapter.Sidetask4))
                {
                    List<int> sliderlist = new List<int>();
                    tempTaskArray = chapter.Sidetask4.Split('|');
                    for (int i = 0; i < tempTaskArray.Length; i++)
                    {
                        string str = tempTaskArray[i];
                        sliderlist.Add(int.Parse(str));
                    }
                    tempData.siderTaskDic.Add(3, sliderlist);
                }
                if (!string.IsNullOrEmpty(chapter.Sidetaskunlock))
                {
                    // Sidetaskunlock values are kept in column order.
                    tempTaskArray = chapter.Sidetaskunlock.Split('|');
                    for (int i = 0; i < tempTaskArray.Length; i++)
                    {
                        string str = tempTaskArray[i];
                        tempData.siderUnlockList.Add(int.Parse(str));
                    }
                }
                if (!string.IsNullOrEmpty(chapter.Collection))
                {
                    tempData.collectionId = int.Parse(chapter.Collection);
                }
                // tageUnlockItemId falls back to 0 when no stage unlock item is configured.
                if (!string.IsNullOrEmpty(chapter.Stageunlockitem))
                {
                    tempData.tageUnlockItemId = int.Parse(chapter.Stageunlockitem);
                }
                else
                {
                    tempData.tageUnlockItemId = 0;
                }
                if (!string.IsNullOrEmpty(chapter.Taskstage))
                {
                    // Taskstage, Stageunlockcollection, Level and Gift are each parsed as '|'
                    // lists of ints into taskTage, tageNum, unLockGift and giftIdList; an empty
                    // column adds nothing.
                    tempTaskArray = chapter.Taskstage.Split('|');
                    for (int i = 0; i < tempTaskArray.Length; i++)
                    {
                        string str = tempTaskArray[i];
                        tempData.taskTage.Add(int.Parse(str));
                    }
                }
                if (!string.IsNullOrEmpty(chapter.Stageunlockcollection))
                {
                    tempTaskArray = chapter.Stageunlockcollection.Split('|');
                    for (int i = 0; i < tempTaskArray.Length; i++)
                    {
                        string str = tempTaskArray[i];
                        tempData.tageNum.Add(int.Parse(str));
                    }
                }
                if (!string.IsNullOrEmpty(chapter.Level))
                {
                    tempTaskArray = chapter.Level.Split('|');
                    for (int i = 0; i < tempTaskArray.Length; i++)
                    {
                        string str = tempTaskArray[i];
                        tempData.unLockGift.Add(int.Parse(str));
                    }
                }
                if (!string.IsNullOrEmpty(chapter.Gift))
                {
                    tempTaskArray = chapter.Gift.Split('|');
                    for (int i = 0; i < tempTaskArray.Length; i++)
                    {
                        string str = tempTaskArray[i];
                        tempData.giftIdList.Add(int.Parse(str));
                    }
                }
                tempData.chapterIcon = chapter.chaptericon;
                tempData.chapterRes = chapter.Resource;
                tempData.chapterImage = chapter.chapterimage;

                // Restaurant upgrades are read only when both tablenum and UnlockRestaurant are
                // set. Each ID goes into tageUnLockUpgrade by position, and non-zero IDs that have
                // a matching cost get an upgradeDic entry costing Stageunlockitem x cost[i].
                // Example: "0|5|6" with costs "10|20|30" and item "300" gives [0,5,6] and {5:
                // 300x20, 6: 300x30}. A repeated non-zero ID makes Dictionary.Add throw.
                if (!string.IsNullOrEmpty(chapter.tablenum) && !string.IsNullOrEmpty(chapter.UnlockRestaurant))
                {
                    string[] restaurants = chapter.UnlockRestaurant.Split('|');
                    string[] cost = chapter.Stageunlockcollection.Split('|');
                    for (int i = 0; i < restaurants.Length; i++)
                    {
                        tempData.tageUnLockUpgrade.Add(int.Parse(restaurants[i]));
                        if (i < cost.Length && restaurants[i] != "0")
                        {
                            ItemFrameWork itemTemp = new ItemFrameWork();
                            itemTemp.itemId = int.Parse(chapter.Stageunlockitem);
                            itemTemp.itemNum = int.Parse(cost[i]);
                            tempData.upgradeDic.Add(int.Parse(restaurants[i]), itemTemp);
                        }
                    }
                }
                // curDungeon is the highest PosId among map records with Status above 0 and PosId
                // no larger than taskLists.Count; TypeId is not checked here. With 5 task lists
                // and records (PosId 3, status 1), (6, 2) and (4, 0), the result is 3. A chapter
                // with no records starts at 0.
                if (mapInfo.ContainsKey(tempData.chapterId))
                {
                    int tempCurDungeon = 0;
                    foreach (var dungeon in mapInfo[tempData.chapterId].Values)
                    {
                        //计算最大通关的关卡
                        if (dungeon.PosId > tempCurDungeon && dungeon.Status > 0 && dungeon.PosId <= tempData.taskLists.Count)
                        {
                            tempCurDungeon = dungeon.PosId;
                        }
                    }

                    _lstChapterCurDungeons.Add(tempData.chapterId, tempCurDungeon);
                }
                else
                {
                    _lstChapterCurDungeons.Add(tempData.chapterId, 0);
                }
                tempData.curDungeon = _lstChapterCurDungeons[tempData.chapterId];
                // The collection item count is cached under the string chapter ID so that
                // DoGetItem can update it later; for chapters without Collection, itemNum is not
                // set.
                if (!string.IsNullOrEmpty(chapter.Collection))
                {
                    _lstChapterItemNum.Add(chapter.ID, UD.Unity.TSingleBehaviour<GameDataManager>.Instance.GetDataItem.GetItemCount(int.Parse(chapter.Collection)));
                    tempData.itemNum = _lstChapterItemNum[chapter.ID];
                }
                
                // A new entry, holding one zero per configured side line, is made only when this
                // load has reached more chapters than _dicChapterCurSider holds. On a reload over
                // the same chapters the count already matches, so the old entry and its progress
                // are kept.
                if (_dicChapterCurSider.Count <= tempSliderIndex)
                {
                    List<int> rightSliderList = new List<int>();
                    foreach (var item in tempData.siderTaskDic)
                    {
                        rightSliderList.Add(0);
                    }
                    _dicChapterCurSider.Add(tempData.chapterId.ToString(), rightSliderList);
                }
                
                if (mapInfo.ContainsKey(tempData.chapterId)) { 
                    foreach (var dungeon in mapInfo[tempData.chapterId].Values)
                    {

                        if (dungeon.TypeId == 1 || dungeon.TypeId == 2 || dungeon.TypeId == 3 || dungeon.TypeId == 4)
                        {
                            if (_dicChapterCurSider[tempData.chapterId.ToString()].Count > dungeon.TypeId - 1) { 
                                if (dungeon.PosId > _dicChapterCurSider[tempData.chapterId.ToString()][dungeon.TypeId - 1])
                                {
                                    _dicChapterCurSider[tempData.chapterId.ToString()][dungeon.TypeId - 1] = dungeon.PosId;
                                }
                                // sliderStateList is keyed "TypeId_PosId"; a later record for the
                                // same key overwrites the earlier one.
                                if (tempData.sliderStateList.ContainsKey(dungeon.TypeId + "_" + dungeon.PosId))
                                {
                                    tempData.sliderStateList[dungeon.TypeId + "_" + dungeon.PosId] = dungeon.Status;
                                }
                                else
                                {
                                    tempData.sliderStateList.Add(dungeon.TypeId + "_" + dungeon.PosId, dungeon.Status);
                                }
                            }
                        }
                        if (dungeon.TypeId == 0)
                        {
                            // Main-task status and claimed flag are written only when the list has
                            // a slot at PosId-1, that is, for positions listed in the chapter's
                            // Taskid column.
                            if (tempData.taskStatusList.Count > dungeon.PosId - 1)
                            {
                                tempData.taskStatusList[dungeon.PosId - 1] = dungeon.Status;
                            }
                            if (tempData.cliamedGifts.Count > dungeon.PosId - 1)
                            {
                                tempData.cliamedGifts[dungeon.PosId - 1] = dungeon.Claimed;
                            }
                        }
                    }
                }
                // Server unlock lists are merged in only when GetChapterInfo returns a chapter;
                // otherwise curTage, unLockSiders and unLockUpgradeSlot are left untouched.
                chapterInfo = UD.Unity.TSingleBehaviour<GameDataManager>.Instance.GetDataChapter.GetChapterInfo(tempData.chapterId);
                if (chapterInfo != null)
                {
                    // curTage becomes the highest unlocked stage, capped at tageNum.Count:
                    // unlocked stages [1, 4] with 3 stage costs give 3.
                    foreach (var tage in chapterInfo.UnlockTages)
                    {
                        tempData.curTage = tempData.curTage < tage ? tage : tempData.curTage;
                        tempData.curTage = tempData.curTage > tempData.tageNum.Count ? tempData.tageNum.Count : tempData.curTage;
                    }
                    foreach (var slider in chapterInfo.UnlockSliders)
                    {
                        if (!tempData.unLockSiders.Contains(slider))
                        {
                            tempData.unLockSiders.Add(slider);
                        } 
                    }
                    foreach (var restaurant in chapterInfo.UnlockUpgrade)
                    {
                        if (!tempData.unLockUpgradeSlot.Contains(restaurant))
                        {
                            tempData.unLockUpgradeSlot.Add(restaurant);
                        }
                    }
                    // Restaurants whose stage cost in Stageunlockcollection is "0" are unlocked
                    // for free when their ID is non-zero: tageUnLockUpgrade [0,5,6] with "10|0|30"
                    // adds 5.
                    string[] tempArray = chapter.Stageunlockcollection.Split('|');
                    for (int i = 0; i < tempData.tageUnLockUpgrade.Count; i++)
                    {
                        if (i < tempArray.Length && (tempData.tageUnLockUpgrade[i] != 0 && tempArray[i] == "0") && !tempData.unLockUpgradeSlot.Contains(tempData.tageUnLockUpgrade[i]))
                        {
                            tempData.unLockUpgradeSlot.Add(tempData.tageUnLockUpgrade[i]);
                        }
                    }
                }
                // curSiderList is grown to the length of this chapter's _dicChapterCurSider entry
                // and copied from it, so both hold the same progress after loading.
                for (int j = 0; j < _dicChapterCurSider[tempData.chapterId.ToString()].Count; j++)
                {
                    if (tempData.curSiderList.Count <= j)
                    {
                        tempData.curSiderList.Add(0);
                    }
                    tempData.curSiderList[j] = _dicChapterCurSider[tempData.chapterId.ToString()][j];
                }

                // Add throws if two config rows share a chapter ID, although the earlier Add to
                // _lstChapterCurDungeons would already have done so.
                _lstchapterData.Add(tempData.chapterId, tempData);
                tempSliderIndex++;
            }
        }
        /// <summary>
        /// Applies one finished-dungeon record to the loaded state. The chapter must already be
        /// loaded, because the indexers on _lstchapterData and on the progress dictionaries throw
        /// for an unknown ChapterId. Animation keys are built as chapterId_position_animType and
        /// handed to DungeonMapAnimManager.
        /// </summary>
        public void DoDungeonFinish(ClientTaskDataInfo dungeonInfo)
        {
            // Side line: a status of 3 or more queues the end animation for side line TypeId-1.
            // Progress is set to PosId outright, not raised to a maximum as LoadChapterDatas does.
            if (dungeonInfo.TypeId == 1 || dungeonInfo.TypeId == 2 || dungeonInfo.TypeId == 3 || dungeonInfo.TypeId == 4)
            {
                if (dungeonInfo.Status >= 3)
                {
                    string tempKey = dungeonInfo.ChapterId.ToString() + "_" + (dungeonInfo.TypeId - 1).ToString() + "_" + ((int)DungeonAnimType.AnimEnd).ToString();
                    UD.Unity.TSingleBehaviour<DungeonMapAnimManager>.Instance.SetKeyValue(DungeonMapAnimManager.dungeonSliderAnim, tempKey);
                }
                if (_lstchapterData[dungeonInfo.ChapterId].sliderStateList.ContainsKey(dungeonInfo.TypeId + "_" + dungeonInfo.PosId))
                {
                    _lstchapterData[dungeonInfo.ChapterId].sliderStateList[dungeonInfo.TypeId + "_" + dungeonInfo.PosId] = dungeonInfo.Status;
                } else
                {
                    _lstchapterData[dungeonInfo.ChapterId].sliderStateList.Add(dungeonInfo.TypeId + "_" + dungeonInfo.PosId, dungeonInfo.Status);
                }
                Debug.LogWarning("存储本地数据"+ dungeonInfo.TypeId + "_" + dungeonInfo.PosId);
                if (_dicChapterCurSider[dungeonInfo.ChapterId.ToString()].Count > dungeonInfo.TypeId - 1)
                {
                    _dicChapterCurSider[dungeonInfo.ChapterId.ToString()][dungeonInfo.TypeId - 1] = dungeonInfo.PosId;
                }
                if (_lstchapterData[dungeonInfo.ChapterId].curSiderList.Count > dungeonInfo.TypeId - 1)
                {
                    _lstchapterData[dungeonInfo.ChapterId].curSiderList[dungeonInfo.TypeId - 1] = dungeonInfo.PosId;
                }
            }
            else if (dungeonInfo.TypeId == 0)
            {
                // Main task: status 1 on a position past the current progress queues a GotoFight
                // animation, plus an Unlock animation for the next position when one exists,
                // joined with '|'. For example, chapter 2 at progress 3 finishing PosId 4 of 6
                // tasks queues "2_4_<GotoFight>|2_5_<Unlock>" and moves progress to 4.
                if (dungeonInfo.Status == 1)
                {
                    if (dungeonInfo.PosId > _lstChapterCurDungeons[dungeonInfo.ChapterId])
                    {
                        string tempKey = dungeonInfo.ChapterId.ToString() + "_" + dungeonInfo.PosId + "_" + ((int)DungeonAnimType.GotoFight).ToString();
                        if(dungeonInfo.PosId < _lstchapterData[dungeonInfo.ChapterId].taskLists.Count)
                        {
                            string tempKey2 = dungeonInfo.ChapterId.ToString() + "_" + (dungeonInfo.PosId + 1).ToString() + "_" + ((int)DungeonAnimType.Unlock).ToString();
                            if (tempKey != string.Empty)
                            {
                                tempKey2 = tempKey + '|' + tempKey2;
                            }
                            UD.Unity.TSingleBehaviour<DungeonMapAnimManager>.Instance.SetKeyValue(DungeonMapAnimManager.dungeonSlotAnim, tempKey2);
                        }
                        else
                        {
                            UD.Unity.TSingleBehaviour<DungeonMapAnimManager>.Instance.SetKeyValue(DungeonMapAnimManager.dungeonSlotAnim, tempKey);
                        }
                        
                        _lstChapterCurDungeons[dungeonInfo.ChapterId] = dungeonInfo.PosId;
                        _lstchapterData[dungeonInfo.ChapterId].curDungeon = dungeonInfo.PosId;
                    }
                }
                else if (dungeonInfo.Status == 2)
                {
                    // Status 2 and status 3 queue the First and Second animations only if that
                    // task has at least 2 or 3 dungeons; taskLists[PosId-1] throws when PosId is
                    // outside the loaded task lists.
                    if(_lstchapterData[dungeonInfo.ChapterId].taskLists[dungeonInfo.PosId - 1].Count >= 2)
                    {
                        string tempKey = dungeonInfo.ChapterId.ToString() + "_" + dungeonInfo.PosId + "_" + ((int)DungeonAnimType.First).ToString();
                        UD.Unity.TSingleBehaviour<DungeonMapAnimManager>.Instance.SetKeyValue(DungeonMapAnimManager.dungeonSlotAnim, tempKey);
                    }
                    
                }
                else if (dungeonInfo.Status == 3)
                {
                    if (_lstchapterData[dungeonInfo.ChapterId].taskLists[dungeonInfo.PosId - 1].Count >= 3)
                    {
                        string tempKey = dungeonInfo.ChapterId.ToString() + "_" + dungeonInfo.PosId + "_" + ((int)DungeonAnimType.Second).ToString();
                        UD.Unity.TSingleBehaviour<DungeonMapAnimManager>.Instance.SetKeyValue(DungeonMapAnimManager.dungeonSlotAnim, tempKey);
                    }
                        
                }
                // The status is stored for every main-task record, whichever branch ran above.
                _lstchapterData[dungeonInfo.ChapterId].taskStatusList[dungeonInfo.PosId - 1] = dungeonInfo.Status;
            }
        }
        /// <summary>
        /// Records the claimed value for the 1-based gift position; an unknown chapter is ignored,
        /// but a posId outside cliamedGifts throws.
        /// </summary>
        public void DoGetGift(int chapterId, int posId, int claimed)
        {
            if (_lstchapterData.ContainsKey(chapterId))
            {
                _lstchapterData[chapterId].cliamedGifts[posId - 1] = claimed;
            }
        }
        /// <summary>
        /// Raises curTage to tageId and ignores lower values; unlike LoadChapterDatas, the value is
        /// not capped at tageNum.Count here.
        /// </summary>
        public void DoUnlockTage(int chapterId, int tageId)
        {
            if (_lstchapterData.ContainsKey(chapterId) && tageId >= _lstchapterData[chapterId].curTage)
            {
                _lstchapterData[chapterId].curTage = tageId;
            }
        }
        public void DoUnlockSider(int chapterId, int siderId)
        {
            // The side line is added once; duplicates and unknown chapters are ignored.
            if (_lstchapterData.ContainsKey(chapterId) && !_lstchapterData[chapterId].unLockSiders.Contains(siderId))
            {
                _lstchapterData[chapterId].unLockSiders.Add(siderId);
            }
        }
        public void DoUnlockUpgrade(int chapterId, int upgradeId)
        {
            // The upgrade slot is added once; duplicates and unknown chapters are ignored.
            if (_lstchapterData.ContainsKey(chapterId) && !_lstchapterData[chapterId].unLockUpgradeSlot.Contains(upgradeId))
            {
                _lstchapterData[chapterId].unLockUpgradeSlot.Add(upgradeId);
            }
        }
        /// <summary>
        /// Re-merges server chapter info into an already loaded chapter: curTage only rises and the
        /// two unlock lists only grow. It neither caps curTage nor adds the free restaurant slots
        /// that LoadChapterDatas adds.
        /// </summary>
        public void DoUpdateChapter(int chapterId)
        {
            if (_lstchapterData.ContainsKey(chapterId))
            {
                ClientChapterInfo chapterInfo = UD.Unity.TSingleBehaviour<GameDataManager>.Instance.GetDataChapter.GetChapterInfo(chapterId);
                if (chapterInfo!= null)
                {
                    foreach (var tage in chapterInfo.UnlockTages)
                    {
                        _lstchapterData[chapterId].curTage = _lstchapterData[chapterId].curTage < tage ? tage : _lstchapterData[chapterId].curTage;
                    }
                    foreach (var slider in chapterInfo.UnlockSliders)
                    {
                        if (!_lstchapterData[chapterId].unLockSiders.Contains(slider))
                        {
                            _lstchapterData[chapterId].unLockSiders.Add(slider);
                        }
                    }
                    foreach (var restaurant in chapterInfo.UnlockUpgrade)
                    {
                        if (!_lstchapterData[chapterId].unLockUpgradeSlot.Contains(restaurant))
                        {
                            _lstchapterData[chapterId].unLockUpgradeSlot.Add(restaurant);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stores the new collection count under the string chapter ID, adding or replacing the
        /// cache entry, then copies it to the chapter's itemNum if that chapter is loaded;
        /// int.Parse throws on a non-numeric chapterId.
        /// </summary>
        public void DoGetItem(string chapterId, int num)
        {
            _lstChapterItemNum[chapterId] = num;
            if (_lstchapterData.ContainsKey(int.Parse(chapterId)))
            {
                _lstchapterData[int.Parse(chapterId)].itemNum = _lstChapterItemNum[chapterId];
            }
        }
        /// <summary>
        /// Chapter ID to parsed chapter data, rebuilt by LoadChapterDatas.
        /// </summary>
        private Dictionary<int, chapterData> _lstchapterData = new Dictionary<int, chapterData>();
        /// <summary>
        /// Chapter ID to highest cleared main-task position, kept in step with
        /// chapterData.curDungeon.
        /// </summary>
        private Dictionary<int, int> _lstChapterCurDungeons = new Dictionary<int, int>();
        /// <summary>
        /// String chapter ID to collection item count; only chapters with a Collection column have
        /// an entry.
        /// </summary>
        private Dictionary<string, int> _lstChapterItemNum = new Dictionary<string, int>();
        /// <summary>
        /// String chapter ID to the highest position reached on each side line, at index TypeId-1;
        /// LoadChapterDatas does not clear it.
        /// </summary>
        private Dictionary<string, List<int>> _dicChapterCurSider = new Dictionary<string, List<int>>();
    }
}
