/*
 * Holds the state of one kitchen level run: the level's table row and identity, the queue of
 * customer records, play-mode flags, and per-level tallies of used props, foods, customers, combos
 * and orders. A run starts in one of three ways: ResetPlayGame (reached through PlayGame) followed
 * by PlaygameLevel, DirectPlayGameLevel, or TestPlayGameLevel. Each path first clears earlier
 * state through ClearData, loads the Class_task row and fills the unlocked-item list, and then
 * reaches InitDinnerData. InitDinnerData builds the customer records, then shows the kitchen UI
 * and preloads pooled objects. During play, other code appends customers through
 * AddClientInfoToEnd or AddClient, which reuse earlier records and prefer ones not among the
 * newest six. Tallies are read back through list properties that build new lists from the
 * dictionaries.
 */
using System;
using System.Collections.Generic;
using LorroVo.Network.Proto;
using UDCore.UD.Single;
using UDCore.UD.Unity;
using UnityEngine;
using Assets.Scripts.FrameWork.Managers.GameLevel;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.kitchensPanelNew;
using Assets.Scripts.UI;
using Assets.Scripts.Event;
using Assets.Scripts.UI.Data;
using Assets.Scripts.KitchensPanelClient.Buf;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer;
using Assets.Scripts.GameServer.MessageRegister;
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.Content.GameLevelUseItem;
using Assets.Scripts.GameStart;

namespace Assets.Scripts.FrameWork.Managers
{
    /// <summary>
    /// ClearData does not touch levelId, chapterID, taskType, posId, isSider, isSpecial, upLevelId,
    /// isChallenge, ToolMaxLevel or the kitchen type, so these keep their last values until an
    /// entry method overwrites them.
    /// </summary>
    public class GameLevelManagerNew : TSingleBehaviour<GameLevelManagerNew>
    {
        #region 老代码
        /// <summary>
        /// The m is settle.
        /// </summary>
        private bool mIsSettle;
        /// <summary>
        /// The level id.
        /// </summary>
        private int levelId;
        /// <summary>
        /// The chapter I.
        /// </summary>
        private int chapterID;
        /// <summary>
        /// The up level id.
        /// </summary>
        private int upLevelId;
        /// <summary>
        /// The is sider.
        /// </summary>
        private bool isSider;
        /// <summary>
        /// The is special.
        /// </summary>
        private bool isSpecial;
        /// <summary>
        /// The is challenge.
        /// </summary>
        private bool isChallenge;
        /// <summary>
        /// The position identifier.
        /// </summary>
        private int posId;
        /// <summary>
        /// The type of the task.
        /// </summary>
        private int taskType;
        /// <summary>
        /// The task level string.
        /// </summary>
        private string taskLevelStr;

        /// <summary>
        /// 最大工具循环开启
        /// </summary>
        private bool ToolMaxLevel;

        /// <summary>
        /// Gets the task data.
        /// </summary>
        /// <value>The task data.</value>
        public Class_task taskData;

        /// <summary>
        /// The total game count.
        /// </summary>
        public int totalGameCount;

        /// <summary>
        /// 是否显示广告
        /// </summary>
        public bool isShowAD;

        /// <summary>
        /// 默认等待时间
        /// </summary>
        private float mDefaultWaitTime = 0.5f;

        /// <summary>
        /// 添加顾客信息字典
        /// </summary>
        private Dictionary<int, ClientInfoClass> mClientInfoDic = new Dictionary<int, ClientInfoClass>();

        /// <summary>
        /// 添加顾客信息
        /// </summary>
        private List<ClientInfoClass> mAddClientInfo = new List<ClientInfoClass>();
        /// <summary>
        /// 临时用来接收一轮没有的顾客
        /// </summary>
        private List<ClientInfoClass> mWaitAddClientInfo = new List<ClientInfoClass>();

        /// <summary>
        /// 获取添加顾客
        /// </summary>
        /// <value>The add client info.</value>
        private List<ClientInfoClass> AddClientInfo
        {
            // Refills only when the ready list is empty, so repeated reads during one pick see the
            // same list. Candidates come from mWaitAddClientInfo, which holds the original
            // non-special customers plus records that were handed out before.
            get
            {
                if (mAddClientInfo.Count <= 0)
                {
                    // Gathers the index values of the newest six records in mClientInfoDic so
                    // those customers are not offered again right away.
                    List<int> tempidx = new List<int>();// 6个
                    int curindex = mClientInfoDic.Count;
                    for (int i = 0; i < 6; i++)
                    {
                        // Keys run from 1 to Count, so targetidx walks back from the newest key.
                        // With 8 records it checks keys 8 down to 3; with 4 records it checks keys
                        // 4 down to 1 and skips 0 and below.
                        int targetidx = curindex - i;
                        if (targetidx > 0)
                        {
                            if (!tempidx.Contains(mClientInfoDic[targetidx].index))
                            {
                                tempidx.Add(mClientInfoDic[targetidx].index);
                            }
                        }
                    }
                    // Moves every waiting record whose index is not recent into the ready list.
                    // The i-- keeps the loop on the element that shifted into the removed slot.
                    for (int i = 0; i < mWaitAddClientInfo.Count; i++)
                    {
                        if (!tempidx.Contains(mWaitAddClientInfo[i].index))
                        {
                            mAddClientInfo.Add(mWaitAddClientInfo[i]);
                            mWaitAddClientInfo.RemoveAt(i);
                            i--;
                        }
                    }
                    // If every waiting record is recent, the oldest waiting one is used anyway so
                    // a customer can still be produced. If both lists are empty, the ready list
                    // stays empty.
                    if (mAddClientInfo.Count <= 0 && mWaitAddClientInfo.Count > 0)
                    {
                        mAddClientInfo.Add(mWaitAddClientInfo[0]);
                        mWaitAddClientInfo.RemoveAt(0);
                    }
                }
                return mAddClientInfo;
            }
        }

        /// <summary>
        /// 随机获取顾客
        /// </summary>
        /// <returns>The add random client.</returns>
        /// <param name="waittime">Waittime.</param>
        private ClientInfoClass GetAddRandomClient(int waittime = -1)
        {
            // Takes a random ready record and puts it back on the waiting list so it can be
            // offered again later. The caller receives the result of its Clone(waittime), not the
            // stored record.
            if (AddClientInfo.Count > 0)
            {
                int index = UnityEngine.Random.Range(0, AddClientInfo.Count);
                ClientInfoClass addclient = AddClientInfo[index];
                AddClientInfo.RemoveAt(index);
                mWaitAddClientInfo.Add(addclient);
                return addclient.Clone(waittime);
            }
            // With nothing available this returns a record flagged with haveseterror instead of
            // null, so callers always get an object; the message asks whether the level is in time
            // mode.
            return new ClientInfoClass { haveseterror = true, error = "没办法随机出顾客来，是不是时间模式？" };
        }
        /// <summary>
        /// 添加顾客到基础队尾部
        /// </summary>
        /// <returns>客户信息</returns>
        public ClientInfoClass AddClientInfoToEnd(int waittime = -1)
        {
            // The new record is stored under key Count+1, continuing the 1-based sequence laid
            // down by AddInitClientInfo. totalGameCount grows by one even when the record carries
            // an error flag.
            ClientInfoClass cInfo = GetAddRandomClient(waittime);
            mClientInfoDic.Add(mClientInfoDic.Count + 1, cInfo);
            totalGameCount++;
            return cInfo;
        }
        /// <summary>
        /// 添加顾客
        /// </summary>
        /// <returns>The init client info.</returns>
        /// <param name="target">Target.</param>
        private void AddInitClientInfo(ClientInfoClass target)
        {
            // Keyed by target.index, which InitDinnerData numbers from 1; Dictionary.Add throws if
            // that index already exists. Special guests are stored but never enter the reuse pool.
            mClientInfoDic.Add(target.index, target);
            if (!target.IsSpecialGuest)
            {
                mWaitAddClientInfo.Add(target);
            }
        }

        /// <summary>
        /// 依据索引获取顾客信息
        /// </summary>
        /// <returns>The client by index.</returns>
        /// <param name="index">Index.</param>
        public ClientInfoClass GetClientByIndex(int index)
        {
            // Keys are 1-based, so index 0 or any value past the count returns null.
            if (mClientInfoDic.ContainsKey(index))
            {
                return mClientInfoDic[index];
            }
            return null;
        }

        /// <summary>
        /// Gets the client info count.
        /// </summary>
        public int GetClientInfoNum
        {
            get
            {
                return mClientInfoDic.Count;
            }
        }

        /// <summary>
        /// 依据索引获取等待时间
        /// </summary>
        public float GetWaitTimeByIndex(int index)
        {
            // Takes a 0-based position and reads key index+1, so index 0 reads customer key 1.
            // Out-of-range positions fall back to the 0.5 default, and guests flagged to appear at
            // once wait 0.
            float waittime = mDefaultWaitTime;
            if (index >= 0 && index <= mClientInfoDic.Count - 1)
            {
                index++;
                if (mClientInfoDic[index].IsAppearNowGuest)
                {
                    waittime = 0;
                }
                else
                {
                    waittime = mClientInfoDic[index].waittime;
                }
            }
            return waittime;
        }
        #endregion
        #region 游戏关卡相关
        /// <summary>
        /// Raised only through ExcuteUsePropCarryGame; nothing in this class subscribes.
        /// </summary>
        public event Action UsePropCarryGame;
        /// <summary>
        /// 代打相关
        /// </summary>
        public void ExcuteUsePropCarryGame()
        {
            // The null check skips the call when no handler is attached.
            if (UsePropCarryGame != null)
            {
                UsePropCarryGame.Invoke();
            }
        }

        /// <summary>
        /// Raised through ExcuteEndGame; handlers are attached outside this class.
        /// </summary>
        public event Action EndGame;

        public void ExcuteEndGame()
        {
            if (EndGame != null)
            {
                EndGame.Invoke();
            }
        }

        /// <summary>
        /// Starts as Summer until an entry method casts chapterID into this enum, so chapter ids
        /// are expected to match enum values.
        /// </summary>
        Assets.Scripts.kitchensPanelNew.EnumKitchensPanelType mKitchenType = Assets.Scripts.kitchensPanelNew.EnumKitchensPanelType.Summer;
        /// <summary>
        /// 厨房分类
        /// </summary>
        public Assets.Scripts.kitchensPanelNew.EnumKitchensPanelType KitchensType
        {
            get
            {
                return mKitchenType;
            }
        }

        /// <summary>
        /// 挑战类型
        /// </summary>
        public EnumKitChensChallengeType ChallengeType
        {
            get
            {
                return mType;
            }
        }

        /// <summary>
        /// 获取当前进入的时间是否标准时间。
        /// 因为游戏有个提速的模式，如果处于这个模式，那么时间将会变快。
        /// 有时监听进入游戏的时间的时候，只有在标准模式下才有效
        /// </summary>
        public float StandardTimeScale
        {
            get
            {
                // The scale differs from 1 only in Corpse mode after ChangeTypeStartStatus is set.
                // The table value is a percentage, so a turbomodespeed of 150 gives 1.5.
                if (mType == EnumKitChensChallengeType.Corpse && mChangeTypeStartStatus)
                {
                    return Class_gameparameter.Data["turbomodespeed"].Value * 0.01f;
                }
                return 1.0f;
            }
        }

        /// <summary>
        /// 胜利完成时需要进行状态切换吸引玩家注意
        /// </summary>
        private bool mChangeTypeStartStatus;

        /// <summary>
        /// 厨房的分层
        /// </summary>
        public bool ChangeTypeStartStatus
        {
            // Common levels set this true when they start. For other modes it stays false until
            // outside code sets it, and IsPartyMode, IsClearMode, IsCorpseMode and
            // StandardTimeScale all require it.
            get
            {
                return mChangeTypeStartStatus;
            }
            set
            {
                mChangeTypeStartStatus = value;
            }
        }


        /// <summary>
        /// 是否是派对模式
        /// </summary>
        public bool IsPartyMode
        {
            get
            {
                bool status = false;
                if (ChallengeType == EnumKitChensChallengeType.Party && ChangeTypeStartStatus)
                {
                    status = true;
                }
                return status;
            }
        }

        /// <summary>
        /// 是否有持续秒的效果
        /// </summary>
        public bool NeedPlayClickEffect
        {
            get
            {
                // True while either the no-cooldown option or party mode is active.
                return UseNoCD || IsPartyMode;
            }
        }

        /// <summary>
        /// 是否是消除模式
        /// </summary>
        public bool IsClearMode
        {
            get
            {
                bool status = false;
                if (ChallengeType == EnumKitChensChallengeType.Clear && ChangeTypeStartStatus)
                {
                    status = true;
                }
                return status;
            }
        }

        /// <summary>
        /// 是否是生存模式
        /// </summary>
        public bool IsCorpseMode
        {
            get
            {
                bool status = false;
                if (ChallengeType == EnumKitChensChallengeType.Corpse && ChangeTypeStartStatus)
                {
                    status = true;
                }
                return status;
            }
        }

        /// <summary>
        /// Gets the settle status.
        /// 预结算状态
        /// </summary>
        /// <value><c>true</c> if settle status; otherwise, <c>false</c>.</value>
        private bool isPreSettel;
        public bool SettleStatus
        {
            get
            {
                // Separate from IsSettle; it changes only through PreSettel and is cleared by
                // ClearData.
                return isPreSettel;
            }
        }

        /// <summary>
        /// Pres the settel.
        /// </summary>
        /// <param name="valueSettle">If set to <c>true</c> value settle.</param>
        public void PreSettel(bool valueSettle)
        {
            isPreSettel = valueSettle;
        }

        /// <summary>
        /// The m cur ani name.
        /// 厨房当前动画名称
        /// </summary>
        private string mCurAniName;

        /// <summary>
        /// 随机获取顾客ID
        /// </summary>
        /// <returns>随机的客户ID</returns>
        /// <param name="libraryID">Library I.</param>
        private string GetRandomGuestID(string libraryID)
        {
            // Picks a guest id from a library row while avoiding recent repeats. Until every
            // distinct guest has appeared once, it picks among unused ones; after that it excludes
            // the newest half of the picks, rounded down.
            string resultStr = string.Empty;
            if (!mGuestLibraryGit.ContainsKey(libraryID))
            {
                // The library's Guest column is split on ';' and deduplicated once, then cached
                // per library id until the next build or clear.
                string[] libraryGuests = Class_guestlibrary.Data[libraryID].Guest.Split(';');
                List<string> tempGuestLibrary = new List<string>();
                for (int i = 0, max = libraryGuests.Length; i < max; i++)
                {
                    if (!tempGuestLibrary.Contains(libraryGuests[i]))
                    {
                        tempGuestLibrary.Add(libraryGuests[i]);
                    }
                }
                mGuestLibraryGit.Add(libraryID, tempGuestLibrary.ToArray());
            }
            if (!mHaveGuestLibrary.ContainsKey(libraryID))
            {
                mHaveGuestLibrary.Add(libraryID, new List<string>());
            }
            List<string> tempArray = new List<string>();
            // Example: a library of five distinct guests gives five different picks first. On the
            // sixth, preCount is 5/2 = 2, so the two newest picks are excluded and one of the
            // other three is chosen.
            if (mHaveGuestLibrary[libraryID].Count >= mGuestLibraryGit[libraryID].Length)
            {
                //获取上面的三个ID
                int tempCount = mHaveGuestLibrary[libraryID].Count;
                // Excluding at most half of the distinct guests leaves at least one candidate.
                // With a single guest, preCount is 0 and that guest is always chosen.
                int preCount = mGuestLibraryGit[libraryID].Length / 2;
                List<string> getmyArray = new List<string>();
                for (int i = 1; i <= preCount; i++)
                {
                    string _guestId = mHaveGuestLibrary[libraryID][tempCount - i];
                    if (!getmyArray.Contains(_guestId))
                    {
                        getmyArray.Add(_guestId);
                    }
                }
                foreach (string _gitId in mGuestLibraryGit[libraryID])
                {
                    if (!getmyArray.Contains(_gitId))
                    {
                        tempArray.Add(_gitId);
                    }
                }
            }
            else
            {
                // A history shorter than the distinct set means at least one guest has not been
                // picked yet, so tempArray cannot be empty here.
                foreach (string _gitId in mGuestLibraryGit[libraryID])
                {
                    if (!mHaveGuestLibrary[libraryID].Contains(_gitId))
                    {
                        tempArray.Add(_gitId);
                    }
                }
            }
            resultStr = tempArray[UnityEngine.Random.Range(0, tempArray.Count)];
            // Every pick is appended, so the history keeps growing; only InitDinnerData and
            // ClearData empty it.
            mHaveGuestLibrary[libraryID].Add(resultStr);
            return resultStr;
        }

        /// <summary>
        /// Adds the order info.
        /// 添加订单相关信息数据
        /// </summary>
        /// <param name="guest">Guest.</param>
        /// <param name="foods">Foods.</param>
        public void AddOrderInfo(string guest, List<string> foods)
        {
            // Adds one entry per food, each with Count 1, so the same food listed twice yields two
            // entries. int.Parse throws FormatException on ids that are not integers.
            if(foods.Count > 0)
            {
                for (int i = 0; i < foods.Count; i++)
                {
                    OrderStateInfo info = new OrderStateInfo();
                    info.CustomerId = int.Parse(guest);
                    info.OrderId = int.Parse(foods[i]);
                    info.Count = 1;
                    mOrderStateList.Add(info);
                }
            }
        }

        /// <summary>
        /// Holds the distinct guest ids per library id, filled lazily by GetRandomGuestID.
        /// </summary>
        private Dictionary<string, string[]> mGuestLibraryGit = new Dictionary<string, string[]>();
        /// <summary>
        /// Holds every guest id picked so far per library id, in pick order; GetRandomGuestID reads
        /// its tail.
        /// </summary>
        private Dictionary<string, List<string>> mHaveGuestLibrary = new Dictionary<string, List<string>>();

        /// <summary>
        /// Within this class it is only emptied, in ClearData.
        /// </summary>
        private List<string> tempGusetId = new List<string>();

        /// <summary>
        /// 订单的相关数据
        /// </summary>
        private List<OrderStateInfo> mOrderStateList = new List<OrderStateInfo>();

        public List<OrderStateInfo> OrderStateList
        {
            get
            {
                return mOrderStateList;
            }
        }

        /// <summary>
        /// 使用的连击
        /// </summary>
        private Dictionary<int, UseComboInfo> mUseComboDic = new Dictionary<int, UseComboInfo>();

        /// <summary>
        /// Adds the use combos.
        /// 增加关卡使用的连击数据信息
        /// </summary>
        /// <param name="id">Identifier.</param>
        /// <param name="count">Count.</param>
        public void AddUseCombos(int id, int count)
        {
            if (mUseComboDic != null)
            {
                // The first call for an id stores count; each later call adds one, whatever count
                // is passed.
                if (mUseComboDic.ContainsKey(id))
                {
                    mUseComboDic[id].ComboCount++;
                }
                else
                {
                    UseComboInfo info = new UseComboInfo();
                    info.ComboId = id;
                    info.ComboCount = count;
                    mUseComboDic.Add(id, info);
                }
            }
        }

        /// <summary>
        /// 使用道具
        /// </summary>
        private Dictionary<int, UseItemInfo> mUsePropDic = new Dictionary<int, UseItemInfo>();

        /// <summary>
        /// Adds the use props.
        /// 添加关卡使用的道具信息
        /// </summary>
        /// <param name="id">Identifier.</param>
        /// <param name="count">Count.</param>
        public void AddUseProps(int id, int count, bool isDefeat = false, Action callBack = null)
        {
            //向后台发包
            List<ItemInfo> IList = new List<ItemInfo>();
            // Reports the use to the server first, then updates the local tallies at once without
            // waiting for the reply.
            ItemInfo item = new ItemInfo();
            item.tid = id;
            item.count = count;
            IList.Add(item);
            // Registers a one-shot handler for the reply. OnRegisterUseItem unregisters the
            // message id, and callBack is nulled after its single call.
            TSingle<ServerManager>.Instance.RegisterCallBack(EnumMessageID.S2C_GameLevelUseItem, delegate (IData iData)
            {
                OnRegisterUseItem(iData);
                if (callBack != null)
                {
                    callBack.Invoke();
                    callBack = null;
                }
            });
            Data_C2S_GameLevelUseItem data = new Data_C2S_GameLevelUseItem();
            // The levelId field carries the chapter_type_pos string and taskId carries the numeric
            // level id.
            data.levelId = TaskLevelStr;
            data.taskId = LevelId;
            data.usedItems = IList;
            data.defeat = isDefeat;
            TSingle<ServerManager>.Instance.SendMessage(new Message_C2S_GameLevelUseItem(data));
            //1.1技能道具 4001 4002 4003 3001 3002 3003
            //1.2特殊道具2001 2002
            if (id == 2001 || id == 2002)
            {
                // Ids 2001 and 2002 are also counted in the special-prop dictionary, which
                // ClearUseSpeProp can empty on its own. Unlike combos, repeats here add the given
                // count.
                if (mUseSpePropDic != null)
                {
                    if (mUseSpePropDic.ContainsKey(id))
                    {
                        mUseSpePropDic[id].Count += count;
                    }
                    else
                    {
                        UseItemInfo info1 = new UseItemInfo();
                        info1.Id = id;
                        info1.Count = count;
                        mUseSpePropDic.Add(id, info1);
                    }
                }
            }
            //2.全部存储
            if (mUsePropDic != null)
            {
                // Every id, the special ones included, accumulates here. For example, using 2001
                // twice with count 1 leaves Count 2 in both dictionaries.
                if (mUsePropDic.ContainsKey(id))
                {
                    mUsePropDic[id].Count += count;
                }
                else
                {
                    UseItemInfo info2 = new UseItemInfo();
                    info2.Id = id;
                    info2.Count = count;
                    mUsePropDic.Add(id, info2);
                }
            }
        }

        void OnRegisterUseItem(IData obj)
        {
            // Removing the registration lets the next AddUseProps call register a fresh handler.
            TSingle<ServerManager>.Instance.UnRegisterCallBack(EnumMessageID.S2C_GameLevelUseItem);
        }

        /// <summary>
        /// 特殊道具
        /// </summary>
        private Dictionary<int, UseItemInfo> mUseSpePropDic = new Dictionary<int, UseItemInfo>();

        /// <summary>
        /// Gets the use prop list.
        /// </summary>
        /// <value>The use prop list.</value>
        public List<UseItemInfo> UsePropList
        {
            get
            {
                // Builds a new list on every read from the dictionary values. An empty dictionary
                // gives an empty list, not null.
                List<UseItemInfo> result = new List<UseItemInfo>();
                if (mUsePropDic.Count != 0)
                {
                    Dictionary<int, UseItemInfo>.Enumerator enumerator = mUsePropDic.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        result.Add(enumerator.Current.Value);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// 特殊道具列表
        /// </summary>
        /// <value>The use spe prop list.</value>
        public List<UseItemInfo> UseSpePropList
        {
            get
            {
                // Builds the same kind of list, but only for ids 2001 and 2002.
                List<UseItemInfo> result = new List<UseItemInfo>();
                if (mUseSpePropDic.Count != 0)
                {
                    Dictionary<int, UseItemInfo>.Enumerator enumerator = mUseSpePropDic.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        result.Add(enumerator.Current.Value);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// 清除数据特殊道具的数据
        /// </summary>
        public void ClearUseSpeProp()
        {
            // Empties only the special tally; the 2001 and 2002 counts stay in mUsePropDic.
            mUseSpePropDic.Clear();
        }

        /// <summary>
        /// 使用食物
        /// </summary>
        private Dictionary<int, UseFoodInfo> mUseFoodDic = new Dictionary<int, UseFoodInfo>();

        /// <summary>
        /// Adds the use foods.
        /// 增加关卡使用的食物数据信息
        /// </summary>
        /// <param name="id">Identifier.</param>
        /// <param name="count">Count.</param>
        public void AddUseFoods(int id, int count)
        {
            if (mUseFoodDic != null)
            {
                if (mUseFoodDic.ContainsKey(id))
                {
                    // As with combos, only the first call stores count; repeats add one.
                    mUseFoodDic[id].FoodCount++;
                }
                else
                {
                    UseFoodInfo info = new UseFoodInfo();
                    info.FoodId = id;
                    info.FoodCount = count;
                    mUseFoodDic.Add(id, info);
                }
            }
        }

        /// <summary>
        /// Gets the use food list.
        /// </summary>
        /// <value>The use food list.</value>
        public List<UseFoodInfo> UseFoodList
        {
            get
            {
                // Builds a new list on each read; it is empty, not null, when no food was
                // recorded.
                List<UseFoodInfo> result = new List<UseFoodInfo>();
                if (mUseFoodDic.Count != 0)
                {
                    Dictionary<int, UseFoodInfo>.Enumerator enumerator = mUseFoodDic.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        result.Add(enumerator.Current.Value);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// 使用顾客
        /// </summary>
        private Dictionary<int, UseCustomerInfo> mUseCustomerDic = new Dictionary<int, UseCustomerInfo>();

        /// <summary>
        /// Adds the use customer.
        /// 增加关卡使用的客户数据信息
        /// </summary>
        /// <param name="id">Identifier.</param>
        /// <param name="count">Count.</param>
        public void AddUseCustomer(int id, int count)
        {
            if (mUseCustomerDic != null)
            {
                if (mUseCustomerDic.ContainsKey(id))
                {
                    // As with combos and foods, only the first call stores count; repeats add one.
                    mUseCustomerDic[id].CustomerCount++;
                }
                else
                {
                    UseCustomerInfo info = new UseCustomerInfo();
                    info.CustomerId = id;
                    info.CustomerCount = count;
                    mUseCustomerDic.Add(id, info);
                }
            }
        }

        /// <summary>
        /// Gets the use customer list.
        /// </summary>
        /// <value>The use customer list.</value>
        public List<UseCustomerInfo> UseCustomerList
        {
            get
            {
                // Builds a new list from the customer tally on each read.
                List<UseCustomerInfo> result = new List<UseCustomerInfo>();
                if (mUseCustomerDic.Count != 0)
                {
                    Dictionary<int, UseCustomerInfo>.Enumerator enumerator = mUseCustomerDic.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        result.Add(enumerator.Current.Value);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Gets the use combo info list.
        /// </summary>
        /// <value>The use combo info list.</value>
        public List<UseComboInfo> UseComboInfoList
        {
            get
            {
                // Builds a new list from the combo tally on each read.
                List<UseComboInfo> result = new List<UseComboInfo>();
                if (mUseComboDic.Count != 0)
                {
                    Dictionary<int, UseComboInfo>.Enumerator enumerator = mUseComboDic.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        result.Add(enumerator.Current.Value);
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Lists the item ids treated as unlocked for the current level; InitItemStatus fills it
        /// and ClearData empties it.
        /// </summary>
        private List<int> mItemStatus = new List<int>();
        /// <summary>
        /// 检查道具工具是否解锁
        /// </summary>
        /// <returns><c>true</c>, 如果是更新类包含物品id, <c>false</c> 否则.</returns>
        /// <param name="itemid">道具ID</param>
        public bool CheckItemUnlock(int itemid)
        {
            // Before InitItemStatus runs, or when Item_Canuse is null, the list is empty and every
            // id reports locked.
            return mItemStatus.Contains(itemid);
        }

        /// <summary>
        /// 指定工具不破损
        /// </summary>
        private bool mNoBroken = false;

        /// <summary>
        /// 强制工具不破损
        /// </summary>
        /// <param name="value">If set to <c>true</c> value.</param>
        public void SetNoBroken(bool value)
        {
            mNoBroken = value;
        }

        /// <summary>
        /// 指定工具不冷却
        /// </summary>
        private bool mNoCD = false;

        /// <summary>
        /// 强制工具不冷却
        /// </summary>
        /// <param name="value">If set to <c>true</c> value.</param>
        public void SetNoCD(bool value)
        {
            mNoCD = value;
        }

        /// <summary>
        /// 暂停顾客倒计时逻辑
        /// </summary>
        /// <param name="value">If set to <c>true</c> value.</param>
        private bool mPauseProgress = false;
        public void SetPauseClientProgress(bool value)
        {
            // GameProgressStatusChange is dispatched only when the value actually changes, so
            // repeated calls with the same value raise nothing.
            bool isChange = mPauseProgress != value;
            mPauseProgress = value;
            if (isChange)
            {
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.GameProgressStatusChange, value));
            }
        }

        public bool PauseProgress
        {
            get
            {
                return mPauseProgress;
            }
        }

        /// <summary>
        /// 暂停游戏进度倒计时逻辑
        /// </summary>
        private bool mPauseGameProgress = false;
        public void PauseGameProgress(bool value)
        {
            bool isChange = mPauseGameProgress != value;
            mPauseGameProgress = value;
            if (isChange)
            {
                // Uses the same event type as SetPauseClientProgress, so listeners receive only
                // the new bool and cannot tell which pause changed.
                EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.GameProgressStatusChange, value));
            }
        }

        public bool GameProgressPause
        {
            get
            {
                return mPauseGameProgress;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="GameLevelManagerExtend"/> use no broken.
        /// 是否使用了指定工具不破损
        /// </summary>
        /// <value><c>true</c> if use no broken; otherwise, <c>false</c>.</value>
        public bool UseNoBroken
        {
            get
            {
                // Enabled by either the SetNoBroken flag or the start data's flag; with no start
                // data only the local flag counts.
                if (PreData != null)
                {
                    return mNoBroken || PreData.UseNoBroken;
                }
                return mNoBroken;
            }
        }

        /// <summary>
        /// Gets a value indicating whether <see cref="GameLevelManagerExtend"/> use no CD.
        /// 是否使用了指定工具不cd
        /// </summary>
        /// <value><c>true</c> if use no CD; otherwise, <c>false</c>.</value>
        public bool UseNoCD
        {
            get
            {
                if (PreData != null)
                {
                    // Combined the same way: the SetNoCD flag or the start data's flag.
                    return mNoCD || PreData.UseNoCD;
                }
                return mNoCD;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="Assets.Scripts.FrameWork.Managers.GameLevelManagerNew"/>
        /// is tool max level.
        /// 工具是否全的所有都有
        /// </summary>
        /// <value><c>true</c> if is tool max level; otherwise, <c>false</c>.</value>
        public bool IsToolMaxLevel
        {
            get
            {
                return ToolMaxLevel;
            }
        }

        /// <summary>
        /// Gets the use addition.
        /// </summary>
        /// <value>The use addition.</value>
        public int UseAddition
        {
            get
            {
                // Requires PreData.UseAddition. The bonus is the Effect_Value of item 4002 cast to
                // int; it is 0 when the item row is missing (which is logged) or when the addition
                // is not in use.
                if (PreData != null && PreData.UseAddition)
                {
                    if (Class_item.Data.ContainsKey("4002"))
                    {
                        return (int)Class_item.Data["4002"].Effect_Value;
                    }
                    else
                    {
                        Debug.LogError("在道具表里没有找到道具4002！！");
                    }
                }
                return 0;
            }
        }

        /// <summary>
        /// The m pre data.
        /// 数据存储
        /// </summary>
        private DataGamelevelStart mPreData = null;

        /// <summary>
        /// Gets the pre data.
        /// </summary>
        /// <value>The pre data.</value>
        public DataGamelevelStart PreData
        {
            get
            {
                return mPreData;
            }
        }

        /// <summary>
        /// Clear this instance.
        /// </summary>
        public override void Clear()
        {
            // Clear routes to ClearData, the same reset every entry method runs first.
            ClearData();
        }

        void ClearData()
        {
            // Resets flags, start data, tallies, customer queues, guest histories and order
            // entries. The mode returns to Common with ChangeTypeStartStatus false.
            isShowAD = false;
            mNoCD = false;
            mNoBroken = false;
            mPauseProgress = false;
            mPauseGameProgress = false;
            mPreData = null;
            mCurAniName = null;
            IsSettle = false;
            isPreSettel = false;
            #region 老代码
            taskData = null;
            mItemStatus.Clear();
            //清理数据
            mUsePropDic.Clear();
            mUseSpePropDic.Clear();
            mUseFoodDic.Clear();
            mUseComboDic.Clear();
            mUseCustomerDic.Clear();
            mClientInfoDic.Clear();
            mAddClientInfo.Clear();
            mWaitAddClientInfo.Clear();
            tempGusetId.Clear();
            mGuestLibraryGit.Clear();
            mHaveGuestLibrary.Clear();
            mOrderStateList.Clear();
            totalGameCount = 0;
            mChangeTypeStartStatus = false;
            mType = EnumKitChensChallengeType.Common;
            // Destroys the kitchen pool group filled by PreLoadingClient, so each new run rebuilds
            // its caches.
            TSingleBehaviour<PoolManager>.Instance.DestroyCacheAndPool(EnumPoolGroupName.PoolGroup_KitchenPanel);
            #endregion
            // The buff controller is cleared last, together with the level data.
            TSingle<BufCtrl>.Instance.Clear();
        }


        public void PlayGame(int _levelid, int chapterId, int type, int pos)
        {
            // Closes whichever of the three level windows is open before ResetPlayGame opens the
            // matching one, so only one window remains.
            if (UIManager.Instance.GetUI(PanelViewName.levelwindowpanelSp) as KitchensLevelWindow.KitchensWindowPanel != null)
            {
                UIManager.Instance.DelUI(PanelViewName.levelwindowpanelSp);
            }
            if (UIManager.Instance.GetUI(PanelViewName.levelwindowpanelSpecial) as KitchensLevelWindow.KitchensWindowPanel != null)
            {
                UIManager.Instance.DelUI(PanelViewName.levelwindowpanelSpecial);
            }
            if (UIManager.Instance.GetUI(PanelViewName.LevelWindowView) as KitchensLevelWindow.KitchensWindowPanel != null)
            {
                UIManager.Instance.DelUI(PanelViewName.LevelWindowView);
            }
            ResetPlayGame(_levelid, chapterId, type, pos);
        }

        public void ResetPlayGame(int _levelid, int chapterId, int type, int pos)
        {
            ClearData();
            levelId = _levelid;
            chapterID = chapterId;
            // Types 1 to 4 mark a sider task, type 10 a special task, and anything else neither.
            // These flags choose which window opens below.
            if (type == 1 || type == 2 || type == 3 || type == 4)
            {
                isSider = true;
                isSpecial = false;
            }
            else if (type == 10)
            {
                isSider = false;
                isSpecial = true;
            }
            else
            {
                isSider = false;
                isSpecial = false;
            }
            taskType = type;
            posId = pos;

            // Example: chapter 3, type 10 and position 2 give "3_10_2". AddUseProps sends this
            // string as levelId.
            taskLevelStr = chapterId.ToString() + "_" + taskType.ToString() + "_" + posId.ToString();

            string error = string.Empty;
            // If the level row is missing, the run stops here: only a localized tip is shown and
            // the cleared state remains.
            if (!Class_task.Data.ContainsKey(levelId.ToString()))
            {
                error = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("tipsbox_nolevel");
                Debug.LogError("关卡数据不存在");
            }

            if (string.IsNullOrEmpty(error))
            {
                taskData = Class_task.Data[levelId.ToString()];
                ToolMaxLevel = taskData.ToolMaxLevel == 1;
                //初始化顾客数据
                InitItemStatus();
                // LevelMode and chapterID are cast straight to their enums.
                mType = (EnumKitChensChallengeType)taskData.LevelMode;
                mKitchenType = (EnumKitchensPanelType)chapterID;
                // Common levels switch on the start status at once; other modes wait for outside
                // code.
                if (mType == EnumKitChensChallengeType.Common)
                {
                    ChangeTypeStartStatus = true;
                }
                // This step only opens the level window; customers are built later through
                // PlaygameLevel.
                if (isSpecial)
                {
                    UIManager.Instance.ShowUI(PanelViewName.levelwindowpanelSp, (result) =>
                    {
                        (result.BaseView as KitchensLevelWindow.KitchensWindowPanel).InitOpen(levelId, chapterID, type, posId);
                    }, true, -1);
                }
                else if (!isSider)
                {
                    UIManager.Instance.ShowUI(PanelViewName.LevelWindowView, (result) =>
                     {
                         (result.BaseView as KitchensLevelWindow.KitchensWindowPanel).InitOpen(levelId, chapterID, type, posId);
                     }, true, -1);
                }
                else
                {
                    UIManager.Instance.ShowUI(PanelViewName.levelwindowpanelSpecial, (result) =>
                    {
                        (result.BaseView as KitchensLevelWindow.KitchensWindowPanel).InitOpen(levelId, chapterID, type, posId);
                    }, true, -1);
                }

            }
            else
            {
                TSingle<TipManager>.Instance.Show(error);
            }
        }

        public void PlaygameLevel(DataGamelevelStart preData = null)
        {
            // Second step after ResetPlayGame, relying on the levelId, chapterID and posId set
            // there. Customer setup waits for the next scene status change: OnStatusChange runs
            // once, removes itself and calls InitDinner.
            FoodOrderManager.Instance.InitFoodList(levelId.ToString());
            if (preData == null)
            {
                // Null start data becomes an all-false instance, so PreData is not null once a
                // level starts.
                mPreData = new DataGamelevelStart(false, false, false);
            }
            else
            {
                mPreData = preData;
            }
            EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_Scene_StatusChange, OnStatusChange);
            TSingleBehaviour<ManagerChangeAnimation>.Instance.Close();
            TSingleBehaviour<GameDataManager>.Instance.ExUserData.Upgrade.SetUnlockToolId(chapterID.ToString(), LevelId);
            TSingleBehaviour<GameDataManager>.Instance.ExUserData.tools.SetUnlockToolIdinKitchen(chapterID.ToString(), LevelId, posId);
            EventMgr.Instance.DispatchEvent<int>(new CoreEvent<int>(EnumEventType.ResetUpgradeBuild, Class_task.Data[levelId.ToString()].ThemeSrot));
        }

        /// <summary>
        /// 直接进入关卡，服务器通用
        /// </summary>
        /// <param name="_levelid">Levelid.</param>
        /// <param name="chapterId">Chapter identifier.</param>
        /// <param name="type">Type.</param>
        /// <param name="pos">Position.</param>
        /// <param name="startData">Start data.</param>
        public void DirectPlayGameLevel(int _levelid, int chapterId, int type, int pos, DataGamelevelStart startData = null)
        {
            // Skips the level window and the event wait: it resets, loads the row and calls
            // InitDinner directly. isSider and isSpecial are not set here, so they keep the values
            // from the last ResetPlayGame.
            FoodOrderManager.Instance.InitFoodList(_levelid.ToString());
            ClearData();
            levelId = _levelid;
            chapterID = chapterId;
            taskType = type;
            posId = pos;

            taskLevelStr = chapterId.ToString() + "_" + taskType.ToString() + "_" + posId.ToString();

            string error = string.Empty;
            if (!Class_task.Data.ContainsKey(levelId.ToString()))
            {
                error = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("tipsbox_nolevel");
                Debug.LogError("关卡数据不存在");
            }

            if (string.IsNullOrEmpty(error))
            {
                taskData = Class_task.Data[levelId.ToString()];
                ToolMaxLevel = taskData.ToolMaxLevel == 1;
                //初始化顾客数据
                InitItemStatus();
                mType = (EnumKitChensChallengeType)taskData.LevelMode;
                mKitchenType = (EnumKitchensPanelType)chapterID;
                if (mType == EnumKitChensChallengeType.Common)
                {
                    ChangeTypeStartStatus = true;
                }
                if (startData == null)
                {
                    mPreData = new DataGamelevelStart(false, false, false);
                }
                else
                {
                    mPreData = startData;
                }
                TSingleBehaviour<GameDataManager>.Instance.ExUserData.Upgrade.SetUnlockToolId(chapterID.ToString(), LevelId);
                TSingleBehaviour<GameDataManager>.Instance.ExUserData.tools.SetUnlockToolIdinKitchen(chapterID.ToString(), LevelId, posId);
                EventMgr.Instance.DispatchEvent<int>(new CoreEvent<int>(EnumEventType.ResetUpgradeBuild, taskData.ThemeSrot));
                //完成数据初始化
                InitDinner();
            }
            else
            {
                TSingle<TipManager>.Instance.Show(error);
            }
        }

        /// <summary>
        /// 测试进入游戏内容
        /// </summary>
        /// <param name="_levelid">Levelid.</param>
        public void TestPlayGameLevel(int _levelid)
        {
            // Test entry. It takes the chapter from the task row, fixes the type at 10 and the
            // position at 0, enables every start option and treats tools as max level.
            FoodOrderManager.Instance.InitFoodList(_levelid.ToString());
            ClearData();
            levelId = _levelid;
            string error = string.Empty;
            if (!Class_task.Data.ContainsKey(levelId.ToString()))
            {
                error = TSingleBehaviour<LanguageManager>.Instance.GetLanguageStr("tipsbox_nolevel");
                Debug.LogError("关卡数据不存在");
            }

            if (string.IsNullOrEmpty(error))
            {
                taskData = Class_task.Data[levelId.ToString()];
                ToolMaxLevel = true;
                chapterID = taskData.ChapterId;
                taskType = 10;
                posId = 0;
                // Example: chapter 2 gives "2_10_0".
                taskLevelStr = chapterID.ToString() + "_" + taskType.ToString() + "_" + posId.ToString();
                //初始化顾客数据
                InitItemStatus();
                mType = (EnumKitChensChallengeType)taskData.LevelMode;
                mKitchenType = (EnumKitchensPanelType)chapterID;
                if (mType == EnumKitChensChallengeType.Common)
                {
                    ChangeTypeStartStatus = true;
                }
                mPreData = new DataGamelevelStart(true, true, true);
                TSingleBehaviour<GameDataManager>.Instance.ExUserData.Upgrade.SetUnlockToolId(chapterID.ToString(), LevelId);
                TSingleBehaviour<GameDataManager>.Instance.ExUserData.tools.SetUnlockToolIdinKitchen(chapterID.ToString(), LevelId, posId);
                //完成数据初始化
                InitDinner();
            }
            else
            {
                TSingle<TipManager>.Instance.Show(error);
            }
        }

        private void InitItemStatus()
        {
            // Positions in Item_Canuse map to these eight ids in order. A 0 at a position, or a
            // position beyond the configured array, marks that id unlocked.
            int[] itemIds = new int[] { 4001, 4002, 4003, 2001, 2002, 3001, 3002, 3003 };
            int[] itemIdsArr = taskData.Item_Canuse;
            if (itemIdsArr != null)
            {
                int itemIdsLength = itemIdsArr.Length;
                int itemIdsCount = itemIds.Length;
                // A longer array is only logged; its extra entries are ignored.
                if (itemIdsLength > itemIdsCount)
                {
                    Debug.LogError("表格配置错误，道具开启的长度大于设定的长度，请检查：" + taskData.ID);
                }
                for (int i = 0; i < itemIdsCount; i++)
                {
                    // && binds tighter than ||, so the test reads "(in range and zero) or out of
                    // range". Example: Item_Canuse {0,1,0} unlocks 4001 and 4003, locks 4002, and
                    // unlocks 2001 through 3003 because they fall past the array.
                    if (i < itemIdsLength && itemIdsArr[i] == 0 || i >= itemIdsLength)
                    {
                        mItemStatus.Add(itemIds[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Raises the status change event.
        /// </summary>
        /// <param name="e">E.</param>
        private void OnStatusChange(CoreEvent<bool> e)
        {
            // Unsubscribes first so the handler runs once per PlaygameLevel call, then disables
            // the dungeon map and builds the customers.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_Scene_StatusChange, OnStatusChange);
            EventMgr.Instance.DispatchEvent<bool>(new CoreEvent<bool>(EnumEventType.ET_DUNGEONMAP_ENABLE, false));
            InitDinner();
        }

        /// <summary>
        /// Inits the dinner.
        /// </summary>
        private void InitDinner()
        {
            InitDinnerData();
        }

        /// <summary>
        /// 初始化顾客数据
        /// </summary>
        private void InitDinnerData()
        {
            // Guest histories restart for each build, so picks avoid repeats only within this
            // level.
            mGuestLibraryGit.Clear();
            mHaveGuestLibrary.Clear();
            float[] waitTimes = taskData.wait_time;
            float[] satisfactions = taskData.Satisfaction;
            string[] needIds = taskData.need_id.Split('|');
            string[] libraryIds = taskData.Library_id.Split('|');
            int needCount = needIds.Length;
            int waitCount = waitTimes.Length;
            int libraryCount = libraryIds.Length;
            int clientCount = 0;
            // When End_Type is 1, Limitless uses ModeParm1 × ModeParm3 (5 and 3 give 15), Clear
            // uses ModeParm1 raised to at least 1, and other modes use one customer per library
            // id. Any other End_Type uses End_Parameter.
            if (taskData.End_Type == 1)
            {
                if (mType == EnumKitChensChallengeType.Limitless)
                {
                    clientCount = taskData.ModeParm1 * taskData.ModeParm3;
                }
                else if (mType == EnumKitChensChallengeType.Clear)
                {
                    clientCount = taskData.ModeParm1;
                    if (clientCount <= 0)
                    {
                        clientCount = 1;
                    }
                }
                else
                {
                    clientCount = libraryIds.Length;
                }
            }
            else
            {
                clientCount = taskData.End_Parameter;
            }
            // totalGameCount starts at the built count and grows as AddClientInfoToEnd appends.
            totalGameCount = clientCount;
            for (int i = 0; i < clientCount; i++)
            {
                ClientInfoClass info = new ClientInfoClass();
                // Customers beyond the need_id list draw a random food pool; this is flagged as an
                // error only when Rand_id is not 1.
                if (i < needCount)
                {
                    info.foodWareHouse = needIds[i];
                }
                else
                {
                    info.foodWareHouse = needIds[UnityEngine.Random.Range(0, needCount)];
                    if (taskData.Rand_id != 1)
                    {
                        Debug.LogError("表格配置错误：need_id长度不足顾客数的长度");
                        info.haveseterror = true;
                        info.error = "error:need_id";
                    }
                }
                // Customers beyond the library list always get the error flag but still draw a
                // guest from a random library.
                if (i < libraryCount)
                {
                    info.guestId = GetRandomGuestID(libraryIds[i]);
                }
                else
                {
                    Debug.LogError("表格配置错误：Library_id长度不足顾客数的长度");
                    info.guestId = GetRandomGuestID(libraryIds[UnityEngine.Random.Range(0, libraryCount)]);
                    info.haveseterror = true;
                    info.error = "error:Library_id";
                }
                // Missing wait times fall back to the 0.5 default.
                if (i < waitCount)
                {
                    info.waittime = waitTimes[i];
                }
                else
                {
                    info.waittime = mDefaultWaitTime;
                }
                // Satisfaction defaults to 1, and a configured 0 also means the default.
                info.satisfaction = 1f;
                if (i < satisfactions.Length && satisfactions[i] != 0f)
                {
                    info.satisfaction = satisfactions[i];
                }
                // The 1-based index becomes the dictionary key in AddInitClientInfo.
                info.index = i + 1;
                // In Clear mode, customers at or past ModeParm1 get guest type 5. With ModeParm1 =
                // 4 and four customers, only index 4 does; with ModeParm1 ≤ 0, the single forced
                // customer does.
                if (mType == EnumKitChensChallengeType.Clear && info.index >= taskData.ModeParm1)
                {
                    info.guesttype = 5;
                }
                else
                {
                    info.guesttype = 0;
                }
                AddInitClientInfo(info);
            }
            // Runs only after every record exists, so the preload in ShowKitchens sees all guests.
            PlayFristAnimation();
        }

        /// <summary>
        /// 播放动画
        /// </summary>
        private void PlayFristAnimation()
        {
            // PlayFristAniName returns null, so the else branch runs and the kitchen opens
            // directly. With a name, the panel would open and wait for a scene status change
            // before playing its spine.
            mCurAniName = PlayFristAniName;
            if (!string.IsNullOrEmpty(mCurAniName))
            {
                UIManager.Instance.ShowUI(mCurAniName, null, true, -1);
                EventMgr.Instance.AddEventListener<bool>(EnumEventType.ET_Scene_StatusChange, OnStatusChangeComplate);
                TSingleBehaviour<ManagerChangeAnimation>.Instance.Open();
            }
            else
            {
                ShowKitchens(true);
            }
        }

        /// <summary>
        /// Raises the status change event.
        /// </summary>
        /// <param name="e">E.</param>
        private void OnStatusChangeComplate(CoreEvent<bool> e)
        {
            // Runs once per subscription and looks up the animation panel by mCurAniName, which
            // must still be set at this point.
            EventMgr.Instance.RemoveEventListener<bool>(EnumEventType.ET_Scene_StatusChange, OnStatusChangeComplate);
            KitchensSpine obj = UIManager.Instance.GetUI(mCurAniName).gameObject.GetComponent<KitchensSpine>();
            if (obj != null)
            {
                obj.Play();
            }
        }

        public void ShowKitchens(bool needOpenChangeAni)
        {
            // Closes every panel except the main, activity, dungeon map, rookie and dialogue
            // panels.
            UIManager.Instance.DelAllUIExcept(new string[] { PanelViewName.MainInterFace,
                                                            PanelViewName.ActivitInterFace,
                                                            PanelViewName.DungeonMapPanel,
                                                            PanelViewName.RookiePanel,
                                                            PanelViewName.StoryDialoguePanel});
            // The nested callbacks set the order: the main UI loads first, then the theme named by
            // the task row. Only then is the main UI moved to last sibling so it draws above the
            // theme.
            UIManager.Instance.ShowUI(PanelViewName.KitchensMainUI, (resultUI) =>
            {
                UIManager.Instance.ShowUI(taskData.ThemeName, (result) =>
                {
                    UIManager.Instance.GetUI(PanelViewName.KitchensMainUI).transform.SetAsLastSibling();
                    //缓存顾客
                    PreLoadingClient();
                    // Runs after preloading and passes whatever mCurAniName holds, which is null
                    // when no animation ran.
                    UIManager.Instance.DelUI(mCurAniName);
                    mCurAniName = null;

                    // PlayFristAnimation passes true, so the transition animation reopens.
                    if (needOpenChangeAni)
                    {
                        TSingleBehaviour<ManagerChangeAnimation>.Instance.Open();
                    }
                }, false);
            }, false);
        }

        /// <summary>
        /// Gets the play frist animation.
        /// </summary>
        /// <value>The play frist animation.</value>
        private string PlayFristAniName
        { get { return null; } }

        /// <summary>
        /// Pres the loading client.
        /// </summary>
        private void PreLoadingClient()
        {
            // Collects each distinct guest resource name across all customer records.
            List<string> tmp = new List<string>();
            Dictionary<int, ClientInfoClass>.Enumerator enumerator = mClientInfoDic.GetEnumerator();
            while (enumerator.MoveNext())
            {
                string clientStr = Class_guest.Data[enumerator.Current.Value.guestId.ToString()].ResourceName;
                if (!tmp.Contains(clientStr))
                {
                    tmp.Add(clientStr);
                }
            }
            // Caches one client item per record, then inspects a cached instance for effect
            // components, inactive ones included, to find which effect prefabs to warm up.
            TSingleBehaviour<PoolManager>.Instance.CreateCache(PanelViewName.KitchensClientItem, EnumPoolGroupName.PoolGroup_KitchenPanel, mClientInfoDic.Count);
            GameObject preObj = TSingleBehaviour<PoolManager>.Instance.GetCache(PanelViewName.KitchensClientItem, EnumPoolGroupName.PoolGroup_KitchenPanel);
            List<string> pre_msg = new List<string>();
            Assets.Scripts.UI.Component.Effect.TemplateEffectPlayIC[] pre_mls = preObj.GetComponentsInChildren<Assets.Scripts.UI.Component.Effect.TemplateEffectPlayIC>(true);
            for (int k = 0, max = pre_mls.Length; k < max; k++)
            {
                if (!string.IsNullOrEmpty(pre_mls[k].effectName) && !pre_msg.Contains(pre_mls[k].effectName))
                {
                    pre_msg.Add(pre_mls[k].effectName);
                }
            }
            for (int j = 0, maxj = pre_msg.Count; j < maxj; j++)
            {
                // Caches four instances of each distinct effect and one of each guest resource,
                // all in the kitchen pool group that ClearData destroys.
                TSingleBehaviour<PoolManager>.Instance.CreateCache(pre_msg[j], EnumPoolGroupName.PoolGroup_KitchenPanel, 4);
            }
            for (int i = 0, max = tmp.Count; i < max; i++)
            {
                TSingleBehaviour<PoolManager>.Instance.CreateCache(tmp[i], EnumPoolGroupName.PoolGroup_KitchenPanel, 1);
            }
        }

        /// <summary>
        /// 当前厨房的工作类型
        /// </summary>
        private EnumKitChensChallengeType mType = EnumKitChensChallengeType.Common;

        /// <summary>
        /// 获取一定几率
        /// </summary>
        /// <returns>几率值.</returns>
        /// <param name="probs">Probs.</param>
        public int GetRandNum(List<int> probs)
        {
            //数组中各数之和 
            int sum = 0;
            // Weighted pick: returns the index whose weight band contains a random point between 0
            // and sum. Example: weights {10,30,60} and Random.value 0.35 give 35; 35 is not below
            // 10, leaving 25, which is below 30, so the result is index 1.
            foreach (int i in probs)
            {
                sum += i;
            }
            //概率*总和 = 随机出来的概率不会超过总概率
            int random = (int)(UnityEngine.Random.value * sum);
            for (int i = 0; i < probs.Count; i++)
            {
                if (random < probs[i])
                {
                    return i;
                }
                random -= probs[i];
            }
            // Reached when Random.value is exactly 1 or when all weights are zero, giving the last
            // index; an empty list returns -1.
            return probs.Count - 1;
        }

        /// <summary>
        /// 获取1-100的一个值
        /// </summary>
        /// <returns>返回值.</returns>
        public int GetRandomByOneToHundred()
        {
            // Unity's int Range excludes its maximum, so results run from 1 to 99.
            int result = UnityEngine.Random.Range(1, 100);
            return result;
        }

        /// <summary>
        /// 完成任务
        /// </summary>
        public void DoTaskFinish()
        {
            // Sends LevelId with the dungeon map update event.
            EventMgr.Instance.DispatchEvent<int>(new CoreEvent<int>(EnumEventType.ET_DUNGEONMAP_UPDATE, LevelId));
        }

        /// <summary>
        /// Adds the client.
        /// </summary>
        /// <param name="addCount">Add count.</param>
        /// <param name="isUseProp">If set to <c>true</c> is use prop.</param>
        /// <param name="action">Action.</param>
        public void AddClient(int addCount, bool isUseProp, System.Action action = null)
        {
            // Each added record goes through the reuse pool, and records not added by a prop are
            // flagged isSkillAddGuest. action runs once after all additions, even when addCount is
            // 0.
            for (int i = 0; i < addCount; i++)
            {
                ClientInfoClass info = AddClientInfoToEnd();
                if (!isUseProp)
                {
                    info.isSkillAddGuest = true;
                }
            }
            if (action != null)
            {
                action();
            }
        }
        #endregion

        #region 新代码
        /// <summary>
        /// Gets the level id.
        /// 获取关卡ID
        /// </summary>
        /// <value>正在进行中的关卡ID.</value>
        public int LevelId
        {
            // Set by each entry method and left unchanged by ClearData.
            get { return levelId; }
        }

        /// <summary>
        /// Gets or sets the up level identifier.
        /// 上一关卡ID
        /// </summary>
        /// <value>The up level identifier.</value>
        public int UpLevelId
        {
            // Only set from outside; nothing in this class reads or resets it.
            get
            {
                return upLevelId;
            }
            set
            {
                upLevelId = value;
            }
        }

        /// <summary>
        /// Gets the chapter id.
        /// 关卡对应的厨房大类别ID.
        /// </summary>
        /// <value>厨房类别.</value>
        public int ChapterID
        {
            get
            {
                return chapterID;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="GameLevelManagerExtend"/> is sider
        /// 是否是悬赏任务
        /// </summary>
        /// <value><c>true</c> if is sider; otherwise, <c>false</c>.</value>
        public bool IsSider
        {
            // Set only by ResetPlayGame, for types 1 to 4.
            get { return isSider; }
        }

        /// <summary>
        /// Gets a value indicating whether <see cref="GameLevelManagerExtend"/> is special
        /// 是否是特殊任务
        /// </summary>
        /// <value><c>true</c> if is special; otherwise, <c>false</c>.</value>
        public bool IsSpecial
        {
            // Set only by ResetPlayGame, for type 10; TestPlayGameLevel uses type 10 without
            // setting it.
            get { return isSpecial; }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="GameLevelManagerExtend"/> is challenge
        /// 是否是挑战任务
        /// </summary>
        /// <value><c>true</c> if is challenge; otherwise, <c>false</c>.</value>
        public bool IsChallenge
        {
            // Set from outside; ClearData does not reset it.
            get
            {
                return isChallenge;
            }
            set
            {
                isChallenge = value;
            }
        }

        /// <summary>
        /// Gets the position identifier.
        /// 关卡在区域位置ID
        /// </summary>
        /// <value>区域位置ID.</value>
        public int PosId
        {
            get
            {
                return posId;
            }
        }

        /// <summary>
        /// Gets the type of the task.
        /// 任务类型
        /// </summary>
        /// <value>任务类型ID.</value>
        public int TaskType
        {
            get
            {
                return taskType;
            }
        }

        /// <summary>
        /// Gets the task level string.
        /// 当前关卡是进入厨房的标记ID
        /// </summary>
        /// <value>厨房ID.</value>
        public string TaskLevelStr
        {
            // The chapter_type_pos string built by the entry methods.
            get
            {
                return taskLevelStr;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this
        /// <see cref="Assets.Scripts.FrameWork.Managers.GameLevelManagerNew"/> is settle.
        /// 当前关卡是否已经在结算阶段
        /// </summary>
        /// <value><c>true</c> if is settle; otherwise, <c>false</c>.</value>
        public bool IsSettle
        {
            // Cleared by ClearData; otherwise set from outside.
            get
            {
                return mIsSettle;
            }
            set
            {
                mIsSettle = value;
            }
        }
        #endregion
    }
}
