/*
 * Holds the client copy of the player's server data, split into branch objects that each implement
 * IDataBranch. LoginServer runs first: it clears any earlier session and stores the login identity
 * and the server time. InitManager then builds one branch per EnumDataType value by reflection,
 * initialises each from the game-init response, builds the log routing table and dispatches
 * ServerDataInit. UpdateManager later feeds incremental log entries to the branch registered for
 * each log type and raises one ServerDataChange event per distinct type. The typed getters and
 * GetManager read branches back by their enum key.
 */
using Assets.Scripts.Event;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.GameServer.Content.LoginServer;
using Assets.Scripts.GameServer.Network.UserData;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.Utils;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace Assets.Scripts.GameServer.Network
{
    public class ServerDataManager
    {
        /// <summary>
        /// Branches keyed by the int value of their EnumDataType member; filled only by InitManager
        /// and emptied by Clear.
        /// </summary>
        private Dictionary<int, IDataBranch> mDataBranches = new Dictionary<int, IDataBranch>();
        /// <summary>
        /// Login-time copies of the session identity; UserID and Account prefer the PlayerBaseInfo
        /// branch once it exists and fall back to these before then.
        /// </summary>
        private bool mIsNewPalyer;
        private long mUid;
        private string mAccount;
        private string mToken;
        /// <summary>
        /// Routes each log type to the branch instance that handles it, and several log types may
        /// share one branch. The values are the instances captured when InitLogs ran, not lookups
        /// made on each update.
        /// </summary>
        private Dictionary<LorroVo.Network.Proto.LogType,IDataBranch> mLogs = new Dictionary<LorroVo.Network.Proto.LogType, IDataBranch>();


        public void LoginServer(Data_S2C_LoginServer data)
        {
            // Clear disposes the branches from any earlier session, so a re-login starts empty and
            // the Add calls in InitManager and InitLogs cannot hit keys that already exist.
            Clear();

            Util.InitServerTime(data.currenttime);

            mIsNewPalyer = data.isnewplayer;
            mUid = data.uid;
            CacheUserData.UpdateLoginUID(mUid.ToString());
            mAccount = data.account;
            mToken = data.token;
        }

        /// <summary>
        /// Expects LoginServer or Clear to have run first; otherwise the Add calls here and in
        /// InitLogs throw on existing keys.
        /// </summary>
        public void InitManager(Data_S2C_GameInit data)
        {

            // Enum.GetValues returns the members sorted by value, so branches are created and
            // initialised in that order.
            var arrays = Enum.GetValues(typeof(EnumDataType));

            int count = arrays.Length;

            StringBuilder builder = new StringBuilder();

            for (int i = 0; i < count; i++)
            {
                // The builder is reused across passes, so it is emptied before each name is built.
                builder.Remove(0, builder.Length);

                int enumValue = (int)arrays.GetValue(i);

                builder.Append(Enum.GetName(typeof(EnumDataType), enumValue));
                
                // The class name is the namespace prefix plus "Data" plus the enum name, so member
                // ItemInfo resolves to Assets.Scripts.GameServer.Network.UserData.DataItemInfo; a
                // branch class must follow this naming to be found.
                builder.Insert(0, "Assets.Scripts.GameServer.Network.UserData.Data");
                IDataBranch branch = null;
                try
                {
                    // Type.GetType with no assembly name searches only the calling assembly and
                    // mscorlib. A name that does not resolve gives null, CreateInstance then
                    // throws, and the catch logs it and leaves branch null. A type that is not an
                    // IDataBranch fails the cast and ends the same way.
                    branch = (IDataBranch)Activator.CreateInstance(Type.GetType(builder.ToString()));
                }
                catch (Exception e)
                {
                    UnityEngine.Debug.LogError(e.ToString());
                }
               
                if (branch == null)
                {
                    // The message is put in front of the type name that failed. That enum value
                    // gets no branch, so its getter later returns null.
                    builder.Insert(0, "未找到对应的数据管理器");
                    Debug.LogError(builder.ToString());
                }
                else
                {
                    branch.Init(data);
                    mDataBranches.Add(enumValue, branch);
                }
            }

            // InitLogs reads the getters, so it has to run after every branch has been added.
            InitLogs();

            // Listeners are told only once the branches and the log routes are both ready.
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(Assets.Scripts.Event.EnumEventType.ServerDataInit, true));
        }

        /// <summary>
        /// Each Add evaluates the getter once and stores the branch it returns at that moment. A
        /// branch that failed to build is stored as null, and UpdateManager then logs an error for
        /// its entries. Add throws on a repeated key, so this runs once per Clear.
        /// </summary>
        private void InitLogs()
        {
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_ChapterChanged, GetDataChapter);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_ExpChanged,GetDataPlayer);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_GameLevelChanged,GetDataDungeonMap);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_ItemChanged, GetDataItem);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_ToolChanged, GetDataKitchenTool);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_ShopChanged, GetDataShop);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_ShopLevelChanged, GetDataShop);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_ShopBuildingChanged, GetDataShop);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_UpdateHPTimeChanged, GetDataPlayer);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_AchievementChanged, GetDataAchievement);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_DailyQuestSlotChanged, GetDataDailyQuest);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_DailyQuestInfoChanged, GetDataDailyQuest);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_SevenDayQuestChanged, GetDataSevenDayQuest);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_SevenDayDataChanged, GetDataSevenDayQuest);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_MailChanged, GetDataMailInfo);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_SpecialLevelDataChanged, GetDataSpecialLevel);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_GameFunctionChanged, GetDataFunctionInfo);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_IllusChefExpChanged, GetDataIllus);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_IllusChefGiftChanged, GetDataIllus);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_IllusBadgeChanged, GetDataIllus);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_IllusCustomerChanged, GetDataIllus);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_IllusFoodChanged, GetDataIllus);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_ShopOrderChanged, GetDataOrderInfo);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_InfinityHPTimeChanged, GetDataPlayer);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_NgpDataChanged, GetDataMiscInfo);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_MallRechargeInfoChanged, GetDataMallInfo);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_MallSaleInfoChanged, GetDataMallInfo);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_MallBoxInfoChanged, GetDataMallInfo);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_TradeOrderChanged, GetDataMallInfo);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_PiggyDataChanged, GetDataMiscInfo);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_MapAdChanged, GetDataAdvert);
            mLogs.Add(LorroVo.Network.Proto.LogType.LT_StatItemChanged, GetDataItem);

        }

        /// <summary>
        /// Applies a batch of log entries in list order, then notifies listeners; a null batch does
        /// nothing.
        /// </summary>
        public void UpdateManager(LorroVo.Network.Proto.LogEntries data)
        {
            if (data != null)
            {                
                List<LorroVo.Network.Proto.LogType> typeList = new List<LorroVo.Network.Proto.LogType>();

                List<LorroVo.Network.Proto.LogEntry> list = data.entries;

                int count;
                for (int i = 0, amount = (count = list.Count); i < amount; i++)
                {
                    LorroVo.Network.Proto.LogEntry temEntry = list[i];
                    // Collects each log type once, in order of first appearance; entries Item,
                    // Exp, Item give the list Item, Exp.
                    if (!typeList.Contains(temEntry.Type))
                    {
                        typeList.Add(temEntry.Type);
                    }

                    IDataBranch branch;
                    // A type missing from InitLogs and a type whose branch was stored as null both
                    // leave branch null here and fall through to the error log.
                    mLogs.TryGetValue(temEntry.Type,out branch);
                    if(branch != null)
                    {
                        branch.UpdateData(temEntry);
                    }
                    else
                    {
                        UnityEngine.Debug.LogError("请在InitLogs方法中添加对应的数据改变的方法！！" + temEntry.Type);
                    }

                }
                
                // Events go out only after every entry is applied, so a listener reading any
                // branch sees the whole batch. With the example above, two events are dispatched:
                // Item, then Exp.
                for (int i = 0,amount = typeList.Count; i < amount; i++)
                {
                    EventMgr.Instance.DispatchEvent(new CoreEvent<LorroVo.Network.Proto.LogType>(Assets.Scripts.Event.EnumEventType.ServerDataChange,typeList[i]));
                }
            }
        }

        /// <summary>
        /// This getter and the ones below return null until InitManager has built that branch, and
        /// again after Clear.
        /// </summary>
        public DataChapterInfo GetDataChapter
        {
            get
            {
                return GetManager<DataChapterInfo>((int)EnumDataType.ChapterInfo);
            }
        }

        public DataGameLevelInfo GetDataGamelevel
        {
            get
            {
                return GetManager<DataGameLevelInfo>((int)EnumDataType.GameLevelInfo);
            }
        }

        public DataItemInfo GetDataItem
        {
            get
            {
                return GetManager<DataItemInfo>((int)EnumDataType.ItemInfo);
            }
        }

        public DataKitchenToolInfo GetDataKitchenTool
        {
            get
            {
                return GetManager<DataKitchenToolInfo>((int)EnumDataType.KitchenToolInfo);
            }
        }

        public DataPlayerBaseInfo GetDataPlayer
        {
            get
            {
                return GetManager<DataPlayerBaseInfo>((int)EnumDataType.PlayerBaseInfo);
            }
        }

        public DataDailyQuestInfo GetDataDailyQuest
        {
            get
            {
                return GetManager<DataDailyQuestInfo>((int)EnumDataType.DailyQuestInfo);
            }
        }

        public DataShopInfo GetDataShop
        {
            get
            {
                return GetManager<DataShopInfo>((int)EnumDataType.ShopInfo);
            }
        }

        public DataNoticeInfo GetDataNotice
        {
            get
            {
                return GetManager<DataNoticeInfo>((int)EnumDataType.NoticeInfo);
            }
        }

        public DataCheckInInfo GetDataCheckIn
        {
            get
            {
                return GetManager<DataCheckInInfo>((int)EnumDataType.CheckInInfo);
            }
        }

        public DataDungeonMapInfo GetDataDungeonMap
        {
            get
            {
                return GetManager<DataDungeonMapInfo>((int)EnumDataType.DungeonMapInfo);
            }
        }

        public DataSpecialLevelInfo GetDataSpecialLevel
        {
            get
            {
                return GetManager<DataSpecialLevelInfo>((int)EnumDataType.SpecialLevelInfo);
            }
        }

        public DataAchievementInfo GetDataAchievement
        {
            get
            {
                return GetManager<DataAchievementInfo>((int)EnumDataType.AchievementInfo);
            }
        }

        public DataFunctionInfo GetDataFunctionInfo
        {
            get
            {
                return GetManager<DataFunctionInfo>((int)EnumDataType.FunctionInfo);
            }
        }

        public DataMailInfo GetDataMailInfo
        {
            get
            {
                return GetManager<DataMailInfo>((int)EnumDataType.MailInfo);
            }
        }

        public DataSevenDayQuestInfo GetDataSevenDayQuest
        {
            get
            {
                return GetManager<DataSevenDayQuestInfo>((int)EnumDataType.SevenDayQuestInfo);
            }
        }

        public DataGuideInfo GetDataGuideInfo
        {
            get
            {
                return GetManager<DataGuideInfo>((int)EnumDataType.GuideInfo);
            }
        }

        public DataMiscInfo GetDataMiscInfo
        {
            get
            {
                return GetManager<DataMiscInfo>((int)EnumDataType.MiscInfo);
            }
        }

        public DataMallInfo GetDataMallInfo
        {
            get
            {
                return GetManager<DataMallInfo>((int)EnumDataType.MallInfo);
            }
        }

        public DataIllusInfo GetDataIllus
        {
            get
            {
                return GetManager<DataIllusInfo>((int)EnumDataType.IllusInfo);
            }
        }

        public DataAdvertInfo GetDataAdvert
        {
            get
            {
                return GetManager<DataAdvertInfo>((int)EnumDataType.AdvertInfo);
            }
        }

        public DataOrderInfo GetDataOrderInfo
        {
            get
            {
                return GetManager<DataOrderInfo>((int)EnumDataType.OrderInfo);
            }
        }

        public DataEnergyInfo GetDataEnergy
        {
            get
            {
                return GetManager<DataEnergyInfo>((int)EnumDataType.EnergyInfo);
            }
        }

        /// <summary>
        /// Looks up the branch by the int enum value. A missing key gives default(T), which is null
        /// because T is a class; the cast throws InvalidCastException if the stored branch is not a
        /// T.
        /// </summary>
        public T GetManager<T>(int typeName) where T:class
        {
            IDataBranch branch;
            mDataBranches.TryGetValue(typeName, out branch);
            if (branch != null)
            {
                return (T)branch;
            }

            return default(T);
        }

        public bool CheckExsit(int typeName)
        {
            return mDataBranches.ContainsKey(typeName);
        }

        /// <summary>
        /// Resets the login fields, disposes every branch, then empties both tables; mLogs is
        /// emptied too because its values are the disposed instances.
        /// </summary>
        public void Clear()
        {
            mIsNewPalyer = false;
            mUid = 0;
            mAccount = null;
            mToken = null;
            foreach (var key in mDataBranches)
            {
                key.Value.Dispose();
            }

            mDataBranches.Clear();

            mLogs.Clear();
        }

        /// <summary>
        /// Before InitManager this returns the uid saved at login; after it, the uid held by the
        /// PlayerBaseInfo branch.
        /// </summary>
        public long UserID
        {
            get
            {
                if (CheckExsit((int)EnumDataType.PlayerBaseInfo))
                {
                    return GetDataPlayer.uid;
                }
                return mUid;
            }
        }

        /// <summary>
        /// Uses the same fallback as UserID, for the account name.
        /// </summary>
        public string Account
        {
            get
            {
                if (CheckExsit((int)EnumDataType.PlayerBaseInfo))
                {
                    return GetDataPlayer.account;
                }
                return mAccount;
            }
        }

        public string Token
        {
            get
            {
                return mToken;
            }
        }

        public bool IsNewPlayer
        {
            get
            {
                return mIsNewPalyer;
            }
        }
    }
}
