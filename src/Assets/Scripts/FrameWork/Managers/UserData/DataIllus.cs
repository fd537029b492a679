/*
 * Keeps the client-side handbook state: the chef level and level gift, medals, customers with
 * their dialogs, foods grouped by chapter, and story tips grouped by chapter. LoadIllusDatas
 * rebuilds all of it from the server snapshot held by GameDataManager and from the config tables,
 * marking each entry locked or unlocked, and then requests the key-value store. The reply, handled
 * in OnRegisterGetKV, marks stories, dialogs and foods as already viewed using pipe-separated id
 * strings. The Do*Change methods apply later server pushes and player views, append newly viewed
 * ids to those strings and write them back with SetKeyValue. The Check*TipPoint methods read the
 * same dictionaries to decide which red dots to show.
 */
using LorroVo.Network.Proto;
using System.Collections.Generic;
using UnityEngine;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using Assets.Scripts.Event;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Viewer.MainInter;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.Content.GetKeyValue;
using Assets.Scripts.GameServer.Content.SetKeyValue;

namespace Assets.Scripts.FrameWork.Managers.UserData
{
    /// <summary>
    /// The collections are created once, then cleared and refilled on each load. The getters return
    /// the live instances, so a caller that changes a returned dictionary or list changes this
    /// object's state.
    /// </summary>
    public class DataIllus : UserDataBase
    {
        #region 厨师信息
        /// <summary>
        /// Current chef level and experience, overwritten field by field from ChefLvInfo.
        /// SetChefRewardData reads this level, so the level must be set before the reward is.
        /// </summary>
        private IllusChefLvData mIllusChefLv = new IllusChefLvData();

        /// <summary>
        /// 商人等级数据
        /// </summary>
        /// <returns></returns>
        public IllusChefLvData GetChefLvData()
        {
            return mIllusChefLv;
        }
        #endregion

        #region 商人等级礼包信息
        /// <summary>
        /// Level gift state. giftId and level come from the server, maxLv is the highest
        /// Class_handbook key, and SetChefRewardData derives isLock and isDone.
        /// </summary>
        private IllusChefRewardData mIllusChefReward = new IllusChefRewardData();

        public IllusChefRewardData GetChefRewardData()
        {
            return mIllusChefReward;
        }
        #endregion

        #region 成就信息
        /// <summary>
        /// Medals keyed by tid. State 1 counts as unlocked and state 0 as not yet reached, both
        /// when counting and when deciding on a popup.
        /// </summary>
        private Dictionary<int, IllusMedalData> _dcIllusMedalData = new Dictionary<int, IllusMedalData>();

        public Dictionary<int, IllusMedalData> GetMedalData()
        {
            return _dcIllusMedalData;
        }

        /// <summary>
        /// Number of medals with state 1. It is counted at load, raised on each 0 to 1 change in
        /// DoIllusMedalChange, and reset to 0 by LoadIllusDatas.
        /// </summary>
        private int unLockMedalNum = 0;
        public int GetUnlockMedalNum()
        {
            return unLockMedalNum;
        }

        #endregion

        #region 招呼数据

        /// <summary>
        /// Customers keyed by id. It includes every Class_handbookguest row even when the server
        /// sent no record, in which case servedCount is 0. Each customer keeps its dialogs in
        /// _dcDialogs.
        /// </summary>
        private Dictionary<int, IllusCustomerData> _dcIllusCustomerData = new Dictionary<int, IllusCustomerData>();

        public Dictionary<int, IllusCustomerData> GetCustomerData()
        {
            return _dcIllusCustomerData;
        }

        #endregion

        #region 料理数据
        /// <summary>
        /// Foods keyed first by chapter id, then by food id. At load, every Class_chapter key gets
        /// an inner dictionary, which may stay empty.
        /// </summary>
        private Dictionary<int, Dictionary<int, IllusFoodData>> _dcIllusFoodData = new Dictionary<int, Dictionary<int, IllusFoodData>>();

        public Dictionary<int, IllusFoodData> GetFoodData(int chapterID)
        {
            // An unknown chapter yields a fresh empty dictionary rather than null, so anything a
            // caller adds to it is not stored here.
            if (_dcIllusFoodData.ContainsKey(chapterID))
                return _dcIllusFoodData[chapterID];
            else
                return new Dictionary<int, IllusFoodData>();
        }
        #endregion

        #region 记录展示弹出解锁成就

        //剧情展示：1：剧情播放前，由后台通知直接解锁；2：剧情播放结束，根据所在手册类型
        private List<int> _lstShowMedalIds = new List<int>();
        /// <summary>
        /// Holds medal ids unlocked while the main interface was missing or inactive, so they can
        /// be popped up later. RemoveShowMedalIds removes them one at a time, and LoadIllusDatas
        /// clears them all.
        /// </summary>
        public List<int> GetShowMedalIds()
        {
            return _lstShowMedalIds;
        }
        #endregion

        #region 剧情手册数据
        /// <summary>
        /// Story tips keyed by chapter id, then story id. Each chapter holds the four normal
        /// stories and the special story from its Class_handbookstory row.
        /// </summary>
        private Dictionary<int, Dictionary<int, StoryTipData>> _dcStoryTips = new Dictionary<int, Dictionary<int, StoryTipData>>();

        /// <summary>
        /// Per story chapter, per customer and per food chapter, the pipe-separated ids already
        /// viewed as stored on the server, such as "3|7|12". Entries exist only after the key-value
        /// reply is loaded, and the Do*Change methods append to them.
        /// </summary>
        private Dictionary<int, string> _dcStoryStrs = new Dictionary<int, string>();
        private Dictionary<int, string> _dcCustomerStrs = new Dictionary<int, string>();
        private Dictionary<int, string> _dcFoodStrs = new Dictionary<int, string>();

        public Dictionary<int, StoryTipData> GetStoryTipData(int chapterId)
        {
            // Indexes directly, so the chapter id must be one that InitStoryData created, or the
            // lookup throws KeyNotFoundException.
            return _dcStoryTips[chapterId];
        }
        #endregion

        #region 数据初始化
        /// <summary>
        /// Rebuilds all handbook data from scratch, and the order matters. The reward flags need
        /// the chef level and maxLv, and the dialogs need the complete customer dictionary.
        /// GetKeyValue comes last so its reply finds every story chapter, customer and food chapter
        /// already in place.
        /// </summary>
        public void LoadIllusDatas()
        {
            // Medal state is reset before the snapshot is read, so the Add calls below start from
            // an empty dictionary and the unlock count starts over.
            _lstShowMedalIds.Clear();
            _dcIllusMedalData.Clear();
            unLockMedalNum = 0;
            IllusData illusData = TSingleBehaviour<GameDataManager>.Instance.GetDataIllus.GetIllusInfo();
            SetChefLvData(illusData.chefLvInfo);
            InitChefRewardData();
            SetChefRewardData(illusData.chefGiftInfo);

            #region 初始化成就数据
            foreach (BadgeInfo item in illusData.badgeInfos)
            {
                IllusMedalData data = new IllusMedalData();
                data.medalId = item.tid;
                data.state = item.status;
                data.progress = item.progress;
                // Only status 1 counts as unlocked.
                if (data.state == 1)
                {
                    unLockMedalNum++;
                }

                // Add throws if the snapshot lists the same tid twice.
                _dcIllusMedalData.Add(item.tid, data);
            }
            #endregion

            #region 初始化招呼数据

            _dcIllusCustomerData.Clear();
            foreach (CustomerInfo item in illusData.customerInfos)
            {
                IllusCustomerData data = new IllusCustomerData();
                data.customerId = item.tid;
                data.servedCount = item.servedCount;

                _dcIllusCustomerData.Add(data.customerId, data);
            }
            // Adds every configured guest the server did not send, with servedCount 0, so each
            // handbook guest has an entry for InitCustomerData to build dialogs on.
            foreach (KeyValuePair<string, Class_handbookguest> item in Class_handbookguest.Data)
            {
                if (_dcIllusCustomerData.ContainsKey(int.Parse(item.Key)))
                    continue;

                IllusCustomerData data = new IllusCustomerData();
                data.customerId = int.Parse(item.Key);
                data.servedCount = 0;

                _dcIllusCustomerData.Add(data.customerId, data);
            }
            #endregion

            #region 初始化料理数据
            _dcIllusFoodData.Clear();
            _dcFoodStrs.Clear();
            // Each chapter first gets an empty inner dictionary so foods can be placed by
            // BelowChapterId. In this pass, foods whose chapter is not in Class_chapter are
            // skipped.
            foreach (string chapter in Class_chapter.Data.Keys)
            {
                _dcIllusFoodData.Add(int.Parse(chapter), new Dictionary<int, IllusFoodData>());
            }
            foreach (Class_food item in Class_food.Data.Values)
            {
                // Only foods with IsShow 1 are listed up front, all locked and unviewed. The
                // duplicate check keeps the first config row found for an id.
                if (item.IsShow == 1 && _dcIllusFoodData.ContainsKey(item.BelowChapterId) && !_dcIllusFoodData[item.BelowChapterId].ContainsKey(int.Parse(item.ID)))
                {
                    IllusFoodData data = new IllusFoodData();
                    data.foodId = int.Parse(item.ID);
                    data.isLock = true;
                    data.isPlayed = false;

                    data.name = item.FoodName;
                    data.materialIDs = item.Material;
                    data.describe = item.Detailed_describe;

                    _dcIllusFoodData[item.BelowChapterId].Add(data.foodId, data);
                }
            }
            // Each food id from the server unlocks its entry. A food missing from the list is
            // added already unlocked if IsShow is 1, and is ignored otherwise. The lookup by
            // BelowChapterId expects that chapter to be loaded.
            foreach (int food in illusData.foodInfos)
            {
                Class_food info = Class_food.Data[food.ToString()];
                if (info != null)
                {
                    if (_dcIllusFoodData[info.BelowChapterId].ContainsKey(food))
                    {
                        _dcIllusFoodData[info.BelowChapterId][food].isLock = false;
                    }
                    else if (info.IsShow == 1)
                    {
                        IllusFoodData data = new IllusFoodData();
                        data.foodId = int.Parse(info.ID);
                        data.isLock = false;
                        data.isPlayed = false;

                        data.name = info.FoodName;
                        data.materialIDs = info.Material;
                        data.describe = info.Detailed_describe;
                        _dcIllusFoodData[info.BelowChapterId].Add(data.foodId, data);
                    }
                }
            }
            #endregion

            #region 剧情数据
            // Story chapters are rebuilt from config here. Which stories were viewed is known only
            // after the key-value reply.
            InitStoryData();
            #endregion

            #region 对话数据
            // Runs after the customer dictionary is complete, because it builds dialogs for every
            // entry.
            InitCustomerData();
            #endregion

            // Asks the server for the stored key-values, and OnRegisterGetKV then fills the
            // viewed-id strings.
            GetKeyValue();
        }
        private void SetChefLvData(ChefLvInfo lvInfo)
        {
            mIllusChefLv.level = lvInfo.level;
            mIllusChefLv.exp = lvInfo.exp;
        }
        /// <summary>
        /// maxLv becomes the largest Class_handbook key compared as a number; for example, keys
        /// "1", "2" and "10" give 10. It stays 0 when the table is empty.
        /// </summary>
        private void InitChefRewardData()
        {
            mIllusChefReward.maxLv = 0;
            foreach (string lv in Class_handbook.Data.Keys)
            {
                if (int.Parse(lv) > mIllusChefReward.maxLv)
                    mIllusChefReward.maxLv = int.Parse(lv);
            }
        }
        /// <summary>
        /// isLock and isDone start false. They are set only when giftId is 0 and the gift level is
        /// at least the current chef level: the gift is then done at maxLv and locked below it. For
        /// example, with maxLv 10 and chef level 4, a zero giftId at chefLv 4 is locked. Any other
        /// case leaves both flags false, which CheckRewardTipPoint reports as a red dot.
        /// </summary>
        private void SetChefRewardData(ChefGiftInfo giftInfo)
        {
            mIllusChefReward.giftId = giftInfo.tid;
            mIllusChefReward.level = giftInfo.chefLv;
            mIllusChefReward.isLock = false;
            mIllusChefReward.isDone = false;
            if (giftInfo.chefLv >= mIllusChefLv.level && mIllusChefReward.giftId == 0)
            {
                if (giftInfo.chefLv == mIllusChefReward.maxLv)
                {
                    mIllusChefReward.isDone = true;
                    return;
                }
                else
                    mIllusChefReward.isLock = true;
            }
        }
        /// <summary>
        /// Sends the key and value to the server without registering a reply handler. The caller
        /// updates the local copy in _dcStoryStrs, _dcCustomerStrs or _dcFoodStrs.
        /// </summary>
        public void SetKeyValue(string keyStr, string valueStr)
        {
            //===========向服务务器发送消息
            Data_C2S_SetKeyValue tempData = new Data_C2S_SetKeyValue();
            tempData.Key = keyStr;
            tempData.Value = valueStr;
            TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_SetKeyValue(tempData));
        }
        /// <summary>
        /// The callback is registered before the request goes out, and OnRegisterGetKV unregisters
        /// it on the first reply, so each call handles one reply.
        /// </summary>
        public void GetKeyValue()
        {
            TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_GetKeyValue, OnRegisterGetKV);
            TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_GetKeyValue(null));
        }
        public void OnRegisterGetKV(IData tempData)
        {
            //===========注销消息
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_GetKeyValue, OnRegisterGetKV);
            //===========依据返回的数据进行相应处理
            Data_S2C_GetKeyValue tempInfo = tempData as Data_S2C_GetKeyValue;

            foreach (int chapterId in _dcStoryTips.Keys)
            {
                string KeyStr = tempInfo.GetValueByKey(HandbookKeyStr.story + chapterId.ToString());
                LoadStoryData(chapterId, KeyStr);
            }
            foreach (int customerId in _dcIllusCustomerData.Keys)
            {
                string KeyStr = tempInfo.GetValueByKey(HandbookKeyStr.customer + customerId.ToString());
                LoadCustomerData(customerId, KeyStr);
            }

            // These keys are chapter ids, so food strings are stored per chapter under
            // HandbookKeyStr.food plus the chapter id, which matches DoFoodPlayChange.
            foreach (int foodId in _dcIllusFoodData.Keys)
            {
                string KeyStr = tempInfo.GetValueByKey(HandbookKeyStr.food + foodId.ToString());
                LoadFoodData(foodId, KeyStr);
            }
        }
        /// <summary>
        /// Creates one inner dictionary per Class_handbookstory row, keyed by ChapterId, with five
        /// unviewed tips: StoryId1 to StoryId4 as normal and SpecialStoryId as special. Two rows
        /// with the same ChapterId, or equal ids within one row, make Add throw.
        /// </summary>
        public void InitStoryData()
        {
            _dcStoryTips.Clear();
            _dcStoryStrs.Clear();
            foreach (KeyValuePair<string, Class_handbookstory> item in Class_handbookstory.Data)
            {
                _dcStoryTips.Add(item.Value.ChapterId, new Dictionary<int, StoryTipData>());

                StoryTipData data1 = new StoryTipData();
                data1.storyId = item.Value.StoryId1;
                data1.isSpecial = false;
                data1.isPlayed = false;
                _dcStoryTips[item.Value.ChapterId].Add(data1.storyId, data1);

                StoryTipData data2 = new StoryTipData();
                data2.storyId = item.Value.StoryId2;
                data2.isSpecial = false;
                data2.isPlayed = false;
                _dcStoryTips[item.Value.ChapterId].Add(data2.storyId, data2);

                StoryTipData data3 = new StoryTipData();
                data3.storyId = item.Value.StoryId3;
                data3.isSpecial = false;
                data3.isPlayed = false;
                _dcStoryTips[item.Value.ChapterId].Add(data3.storyId, data3);

                StoryTipData data4 = new StoryTipData();
                data4.storyId = item.Value.StoryId4;
                data4.isSpecial = false;
                data4.isPlayed = false;
                _dcStoryTips[item.Value.ChapterId].Add(data4.storyId, data4);

                StoryTipData data5 = new StoryTipData();
                data5.storyId = item.Value.SpecialStoryId;
                data5.isSpecial = true;
                data5.isPlayed = false;
                _dcStoryTips[item.Value.ChapterId].Add(data5.storyId, data5);
            }
        }
        /// <summary>
        /// Parses the stored string, for example "101|105", into ids and marks matching tips in the
        /// chapter as viewed. Null or empty marks nothing, and a non-numeric piece makes int.Parse
        /// throw. The raw string is kept so DoIllusStoryChange can append to it.
        /// </summary>
        public void LoadStoryData(int storyChapterId, string str)
        {
            List<int> listStr = new List<int>();
            _dcStoryStrs.Add(storyChapterId, str);
            if (!string.IsNullOrEmpty(str))
            {
                string[] strArr = str.Split('|');
                foreach (string story in strArr)
                {
                    listStr.Add(int.Parse(story));
                }
            }
            foreach (KeyValuePair<int, StoryTipData> item in _dcStoryTips[storyChapterId])
            {
                if (listStr.Contains(item.Value.storyId))
                    item.Value.isPlayed = true;
            }
        }
        /// <summary>
        /// For each customer, the pipe-separated StoryId of its Class_handbookguest row lists its
        /// dialogs. A dialog stays locked while the numeric TypeValue of its Class_story row is
        /// greater than servedCount; for example, TypeValue 5 is locked at servedCount 3 and opens
        /// at 5.
        /// </summary>
        public void InitCustomerData()
        {
            _dcCustomerStrs.Clear();
            foreach (KeyValuePair<int, IllusCustomerData> item in _dcIllusCustomerData)
            {
                string[] dialogStr = Class_handbookguest.Data[item.Key.ToString()].StoryId.Split('|');
                for (int i = 0; i < dialogStr.Length; i++)
                {
                    string dialogId = dialogStr[i];
                    DialogTipData tempData = new DialogTipData();
                    tempData.dialogId = int.Parse(dialogId);
                    tempData.isPlayed = false;
                    tempData.isLock = (int.Parse(Class_story.Data[tempData.dialogId].TypeValue) > item.Value.servedCount);

                    item.Value._dcDialogs.Add(tempData.dialogId, tempData);
                }
            }
        }
        /// <summary>
        /// After servedCount changes, recomputes each dialog's lock with the same rule as
        /// InitCustomerData. The customer and handbook tip events are raised with true for each
        /// dialog whose lock flag flipped.
        /// </summary>
        public void ResetCustomerDialog(int customerId)
        {
            IllusCustomerData data = _dcIllusCustomerData[customerId];
            foreach (DialogTipData dialogData in data._dcDialogs.Values)
            {
                bool isLock = (int.Parse(Class_story.Data[dialogData.dialogId].TypeValue) > data.servedCount);
                if (dialogData.isLock != isLock)
                {
                    dialogData.isLock = isLock;
                    EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointHandbook_customer, true));
                    EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointHandbook, true));
                }

            }
        }
        /// <summary>
        /// Parses the string the same way as LoadStoryData and marks this customer's dialogs whose
        /// ids appear in it as viewed. The customer must already be in _dcIllusCustomerData.
        /// </summary>
        public void LoadCustomerData(int customerId, string str)
        {
            List<int> listStr = new List<int>();
            _dcCustomerStrs.Add(customerId, str);
            if (!string.IsNullOrEmpty(str))
            {
                string[] strArr = str.Split('|');
                foreach (string dialogId in strArr)
                {
                    listStr.Add(int.Parse(dialogId));
                }
            }
            foreach (KeyValuePair<int, DialogTipData> item in _dcIllusCustomerData[customerId]._dcDialogs)
            {
                if (listStr.Contains(item.Key))
                    item.Value.isPlayed = true;
            }
        }
        /// <summary>
        /// Same parsing, keyed by chapter: foods of that chapter whose ids appear are marked
        /// viewed, whether they are locked or not.
        /// </summary>
        public void LoadFoodData(int foodChapterId, string str)
        {
            List<int> listStr = new List<int>();
            _dcFoodStrs.Add(foodChapterId, str);
            if (!string.IsNullOrEmpty(str))
            {
                string[] strArr = str.Split('|');
                foreach (string foodId in strArr)
                {
                    listStr.Add(int.Parse(foodId));
                }
            }
            foreach (KeyValuePair<int, IllusFoodData> item in _dcIllusFoodData[foodChapterId])
            {
                if (listStr.Contains(item.Value.foodId))
                    item.Value.isPlayed = true;
            }
        }
        #endregion

        #region 数据动态更改
        /// <summary>
        /// Gift flags are not recomputed here. SetChefRewardData reads the new level the next time
        /// DoChefRewardChange runs.
        /// </summary>
        public void DoChefLvChange(ChefLvInfo lvInfo)
        {
            SetChefLvData(lvInfo);
        }
        /// <summary>
        /// Rebuilds the reward flags against the current chef level, then raises the main and
        /// overall handbook tip events so the red dots refresh.
        /// </summary>
        public void DoChefRewardChange(ChefGiftInfo giftInfo)
        {
            SetChefRewardData(giftInfo);

            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointHandbook_main, true));
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointHandbook, true));
        }
        /// <summary>
        /// Only a change from state 0 to 1, or a new medal arriving with state 1, counts as an
        /// unlock. An unlock raises unLockMedalNum and either shows the roll popup at once, if the
        /// main interface exists and is active, or queues the id in _lstShowMedalIds. A known medal
        /// is then updated in place, so other references to it see the new state and progress.
        /// </summary>
        public void DoIllusMedalChange(BadgeInfo badgeInfo)
        {
            IllusMedalData data = new IllusMedalData();
            data.medalId = badgeInfo.tid;
            data.state = badgeInfo.status;
            data.progress = badgeInfo.progress;
            MainInterFace mainInter = UIManager.Instance.GetUI(PanelViewName.MainInterFace) as MainInterFace;
            if (_dcIllusMedalData.ContainsKey(badgeInfo.tid))
            {
                // 如果成就状态由未达成变到已达成，则弹出一次说明
                if (data.state == 1 && _dcIllusMedalData[badgeInfo.tid].state == 0)
                {
                    unLockMedalNum++;
                    //剧情播放时，直接获取成就添加列表
                    if (mainInter != null)
                    {
                        if (mainInter.CheckMainInterFaceActive)
                        {
                            UIManager.Instance.ShowRollMedal(badgeInfo.tid);
                        }
                        else
                        {
                            _lstShowMedalIds.Add(badgeInfo.tid);
                        }
                    }
                    else
                    {
                        _lstShowMedalIds.Add(badgeInfo.tid);
                    }
                }
                _dcIllusMedalData[badgeInfo.tid].state = data.state;
                _dcIllusMedalData[badgeInfo.tid].progress = data.progress;
            }
            else
            {
                // A new medal is stored whatever its state, but only state 1 goes on to the unlock
                // handling.
                _dcIllusMedalData.Add(badgeInfo.tid, data);
                if (data.state != 1)
                    return;
                unLockMedalNum++;
                //剧情播放时，直接获取成就添加列表
                if (mainInter != null)
                {
                    if (mainInter.CheckMainInterFaceActive)
                    {
                        UIManager.Instance.ShowRollMedal(badgeInfo.tid);
                    }
                    else
                    {
                        _lstShowMedalIds.Add(badgeInfo.tid);
                    }
                }
                else
                {
                    _lstShowMedalIds.Add(badgeInfo.tid);
                }
            }
        }

        /// <summary>
        /// Does nothing unless the chapter and story exist and the story is not yet viewed, so an
        /// id is never appended twice. Otherwise it marks the tip viewed and appends the id to the
        /// chapter string: "3|7" plus 9 gives "3|7|9", and empty gives "9". It then saves the
        /// string with SetKeyValue and raises the story and handbook tip events.
        /// </summary>
        public void DoIllusStoryChange(int chapterId, int storyId)
        {
            if (_dcStoryTips.ContainsKey(chapterId) && _dcStoryTips[chapterId].ContainsKey(storyId) && !_dcStoryTips[chapterId][storyId].isPlayed)
            {
                _dcStoryTips[chapterId][storyId].isPlayed = true;

                string keyStr = _dcStoryStrs[chapterId];
                if (string.IsNullOrEmpty(keyStr))
                {
                    keyStr = storyId.ToString();
                }
                else
                {
                    keyStr = keyStr + "|" + storyId.ToString();
                }
                _dcStoryStrs[chapterId] = keyStr;
                SetKeyValue(HandbookKeyStr.story + chapterId.ToString(), keyStr);

                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointHandbook_story, true));
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointHandbook, true));
            }
        }
        /// <summary>
        /// Updates servedCount on the stored customer, or adds a new entry, then lets
        /// ResetCustomerDialog relock or unlock its dialogs against the new count.
        /// </summary>
        public void DoIllusCustomerChange(CustomerInfo customerInfo)
        {
            IllusCustomerData cusData = new IllusCustomerData();
            cusData.customerId = customerInfo.tid;
            cusData.servedCount = customerInfo.servedCount;

            if (_dcIllusCustomerData.ContainsKey(customerInfo.tid))
            {
                _dcIllusCustomerData[customerInfo.tid].servedCount = cusData.servedCount;
            }
            else
            {
                _dcIllusCustomerData.Add(cusData.customerId, cusData);
            }
            ResetCustomerDialog(cusData.customerId);
        }
        /// <summary>
        /// Follows the same pattern as DoIllusStoryChange for a customer's dialog. The guard keeps
        /// an id from being appended twice, and the string is saved under HandbookKeyStr.customer
        /// plus the customer id. The tip events are then raised with false.
        /// </summary>
        public void DoCustomerDialogChange(int customerId, int storyId)
        {
            if (_dcIllusCustomerData.ContainsKey(customerId) && _dcIllusCustomerData[customerId]._dcDialogs.ContainsKey(storyId) && !_dcIllusCustomerData[customerId]._dcDialogs[storyId].isPlayed)
            {
                _dcIllusCustomerData[customerId]._dcDialogs[storyId].isPlayed = true;

                string keyStr = _dcCustomerStrs[customerId];
                if (string.IsNullOrEmpty(keyStr))
                {
                    keyStr = storyId.ToString();
                }
                else
                {
                    keyStr = keyStr + "|" + storyId.ToString();
                }
                _dcCustomerStrs[customerId] = keyStr;
                SetKeyValue(HandbookKeyStr.customer + customerId.ToString(), keyStr);
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointHandbook_customer, false));
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointHandbook, false));
            }
        }
        /// <summary>
        /// A listed food is unlocked, and the food and handbook tip events fire only if it was
        /// locked before. An unlisted food is added unlocked only when IsShow is 1. The chapter
        /// lookup expects BelowChapterId to be a loaded chapter.
        /// </summary>
        public void DoIllusFoodChange(int foodId)
        {
            Class_food info = Class_food.Data[foodId.ToString()];
            if (info != null)
            {
                if (_dcIllusFoodData[info.BelowChapterId].ContainsKey(foodId))
                {
                    if (_dcIllusFoodData[info.BelowChapterId][foodId].isLock)
                    {
                        _dcIllusFoodData[info.BelowChapterId][foodId].isLock = false;
                        //有未解锁，通知
                        EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointHandbook_food, true));
                        EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointHandbook, true));
                    }

                    _dcIllusFoodData[info.BelowChapterId][foodId].isLock = false;
                }
                else if (info.IsShow == 1)
                {
                    IllusFoodData data = new IllusFoodData();
                    data.foodId = int.Parse(info.ID);
                    data.isLock = false;
                    data.isPlayed = false;

                    data.name = info.FoodName;
                    data.materialIDs = info.Material;
                    data.describe = info.Detailed_describe;
                    _dcIllusFoodData[info.BelowChapterId].Add(data.foodId, data);

                    EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointHandbook_food, true));
                    EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointHandbook, true));
                }
            }
        }
        /// <summary>
        /// Marks a food as viewed once, appends its id to the chapter's string and saves it under
        /// HandbookKeyStr.food plus the chapter id. The tip events are then raised with false.
        /// </summary>
        public void DoFoodPlayChange(int chapterId, int foodId)
        {
            if (_dcIllusFoodData.ContainsKey(chapterId) && _dcIllusFoodData[chapterId].ContainsKey(foodId) && !_dcIllusFoodData[chapterId][foodId].isPlayed)
            {
                _dcIllusFoodData[chapterId][foodId].isPlayed = true;

                string keyStr = _dcFoodStrs[chapterId];
                if (string.IsNullOrEmpty(keyStr))
                {
                    keyStr = foodId.ToString();
                }
                else
                {
                    keyStr = keyStr + "|" + foodId.ToString();
                }
                _dcFoodStrs[chapterId] = keyStr;
                SetKeyValue(HandbookKeyStr.food + chapterId.ToString(), keyStr);
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointHandbook_customer, false));
                EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.TipPointHandbook, false));
            }
        }
        /// <summary>
        /// Removes one occurrence of the id; an id not in the list is ignored.
        /// </summary>
        public void RemoveShowMedalIds(int id)
        {
            if (_lstShowMedalIds.Contains(id))
            {
                _lstShowMedalIds.Remove(id);
            }
        }
        #endregion

        #region 红点判断
        public bool CheckRewardTipPoint()
        {
            // True when the gift is neither locked nor done. SetChefRewardData leaves it that way
            // for a nonzero giftId or a gift level below the chef level.
            return !mIllusChefReward.isDone && !mIllusChefReward.isLock;
        }
        /// <summary>
        /// A story needs a red dot when StoryManager reports it finished but the handbook has not
        /// yet marked it viewed. The scan stops at the first such story.
        /// </summary>
        public bool CheckStoryTipPoint()
        {
            foreach (KeyValuePair<int, Dictionary<int, StoryTipData>> item in _dcStoryTips)
            {
                foreach (KeyValuePair<int, StoryTipData> item2 in item.Value)
                {
                    bool isFinish = TSingle<StoryManager>.Instance.CheckStroyFinished(item2.Value.storyId);

                    if (!item2.Value.isPlayed && isFinish)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 章节红点提示
        /// </summary>
        /// <param name="chapterId"></param>
        /// <returns></returns>
        public bool CheckStoryTipPoint(int chapterId)
        {
            // Same test limited to one chapter. The chapter must exist in _dcStoryTips, or the
            // lookup throws.
            foreach (KeyValuePair<int, StoryTipData> item in _dcStoryTips[chapterId])
            {
                bool isFinish = TSingle<StoryManager>.Instance.CheckStroyFinished(item.Value.storyId);

                if (!item.Value.isPlayed & isFinish)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// A dialog needs a red dot when it is unlocked and not yet viewed.
        /// </summary>
        public bool CheckCustomerTipPoint()
        {
            foreach (KeyValuePair<int, IllusCustomerData> item in _dcIllusCustomerData)
            {
                foreach (DialogTipData item2 in item.Value._dcDialogs.Values)
                {
                    if (!item2.isLock && !item2.isPlayed)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 章节红点提示
        /// </summary>
        /// <param name="customerId"></param>
        /// <returns></returns>
        public bool CheckCustomerTipPoint(int customerId)
        {
            // Indexes directly, so the customer id must be present.
            foreach (DialogTipData item in _dcIllusCustomerData[customerId]._dcDialogs.Values)
            {
                if (!item.isLock && !item.isPlayed)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// A food needs a red dot when it is unlocked and not yet viewed, so a locked food never
        /// does.
        /// </summary>
        public bool CheckFoodTipPoint()
        {
            foreach (Dictionary<int, IllusFoodData> list in _dcIllusFoodData.Values)
            {
                foreach (IllusFoodData item in list.Values)
                {
                    if (!item.isLock && !item.isPlayed)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 章节红点提示
        /// </summary>
        /// <param name="chapterId"></param>
        /// <returns></returns>
        public bool CheckFoodTipPoint(int chapterId)
        {
            // The chapter must exist in _dcIllusFoodData, or the lookup throws.
            foreach (IllusFoodData item in _dcIllusFoodData[chapterId].Values)
            {
                if (!item.isLock && !item.isPlayed)
                    return true;
            }
            return false;
        }

        public bool CheckHandbookTipPoint()
        {
            // The short-circuit OR skips the later scans once one check finds a red dot.
            return CheckRewardTipPoint() || CheckStoryTipPoint() || CheckCustomerTipPoint() || CheckFoodTipPoint();
        }
        #endregion


    }
}
