using Assets.Scripts.Event;
using Assets.Scripts.FrameWork.Managers.Pool;
using Assets.Scripts.FrameWork.Managers.UserData;
using Assets.Scripts.FrameWork.Managers.UserData.Encrypt;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.GameServer.Content.LoginServer;
using Assets.Scripts.GameServer.Network;
using Assets.Scripts.GameServer.Network.UserData;
using Assets.Scripts.Scene2DObjData;
using LorroVo.Network.Proto;
using UDCore.UD.Single;
using UDCore.UD.Unity;

namespace Assets.Scripts.FrameWork.Managers
{
    /// <summary>
    /// The player's data: what the server sent at login and game init, kept up to date by its
    /// change logs (ServerDataManager), and the player's local data (ExUserData).
    /// </summary>
    public class GameDataManager : TSingleBehaviour<GameDataManager>
    {
        public const string DiamondID = "2";
        public const string HpID = "4";
        public const string NailID = "7";
        public const string BrickID = "8";

        /// <summary>
        /// The item that gives time of free HP instead of a count.
        /// </summary>
        public const int HpItemID = 5;

        /// <summary>
        /// The longest a shop's output builds up before it must be collected, in seconds.
        /// </summary>
        public static int OutputPreTime = 8 * 3600;

        /// <summary>
        /// The most HP that recovers by itself ("actionmax" and the player level's increase), set at game init.
        /// </summary>
        public static EncryptInt HpMax = new EncryptInt(0);

        private readonly ServerDataManager mServerData = new ServerDataManager();

        public ExUserData ExUserData { get; private set; }

        public void LoginServer(Data_S2C_LoginServer data)
        {
            mServerData.LoginServer(data);
        }

        /// <summary>
        /// Takes the game init reply, loads the player's local data, then raises
        /// GameDataManager_DataReady.
        /// </summary>
        public void InitManager(Data_S2C_GameInit data)
        {
            mServerData.InitManager(data);
            HpMax.Set(Class_gameparameter.Data["actionmax"].Value + Class_level.Data[playerLev].ApMaxIncrease);
            ExUserData = new ExUserData();
            ExUserData.Load();
            // The map's per-chapter data (levels, stages, side paths) is built from the tables and the player's map.
            ExUserData.chapter.LoadChapterDatas();
            // The advert counts from the server's data, the ad slots and the map's ad positions from the tables.
            ExUserData.advert.LoadAdvertDatas();
            // So are the seven-day goals (their days and the player's progress).
            ExUserData.sevenDayQuest.LoadSevenDayQuestDatas();
            EventMgr.Instance.DispatchEvent(new CoreEvent<bool>(EnumEventType.GameDataManager_DataReady, true));
        }

        /// <summary>
        /// Applies a change log pushed by the server.
        /// </summary>
        public void UpdateManager(LogEntries data)
        {
            mServerData.UpdateManager(data);
        }

        public override void Clear()
        {
            mServerData.Clear();
            ExUserData = null;
        }

        public long UserID
        {
            get { return mServerData.UserID; }
        }

        public bool IsNewPlayer
        {
            get { return mServerData.IsNewPlayer; }
        }

        public int playerLev
        {
            get { return GetDataPlayer.level; }
        }

        /// <summary>
        /// The 2D shop the player is in: the current chapter's.
        /// </summary>
        public string currentSceneName
        {
            get { return GetDataPlayer.currentShop.ToString(); }
        }

        public int currentSceneLev
        {
            get { return GetDataShop.GetLevByID(GetDataPlayer.currentShop); }
        }

        public ClientShopInfo currentCSI
        {
            get { return GetDataShop.GetShopInfoByID(GetDataPlayer.currentShop); }
        }

        public ObjAnalysisDataScene2D currentOADataS2D
        {
            get { return GetAnalysisDataForSceneName(currentSceneName); }
        }

        public ObjAnalysisDataScene2D GetAnalysisDataForSceneName(string sceneName)
        {
            return TSingle<PoolGameData>.Instance.GetOADataS2D(sceneName);
        }

        public Class_tools getToolsData(string toolsType, long toolsLv)
        {
            return TSingle<PoolGameData>.Instance.getToolsData(toolsType, toolsLv);
        }

        public Class_material getMaterialData(string materialTypeLv, long toolsLv)
        {
            return TSingle<PoolGameData>.Instance.getMaterialData(materialTypeLv, toolsLv);
        }

        public Class_material GetMaterialDataById(string id)
        {
            Class_material material;
            Class_material.Data.TryGetValue(id, out material);
            return material;
        }

        /// <summary>
        /// The material that a tool of this type makes at this level.
        /// </summary>
        public Class_material GetMaterialDataByType(string toolsType, long level)
        {
            foreach (Class_material material in Class_material.Data.Values)
            {
                if (material.ToolsType == toolsType && material.MaterialLv == level)
                {
                    return material;
                }
            }
            return null;
        }

        public Class_food GetFoodDataById(string id)
        {
            Class_food food;
            Class_food.Data.TryGetValue(id, out food);
            return food;
        }

        public bool CheckGold(int num)
        {
            return GetDataItem.GetGoldNum() >= num;
        }

        public bool CheckDiamond(int num)
        {
            return GetDataItem.GetDiamondNum() >= num;
        }

        public DataPlayerBaseInfo GetDataPlayer
        {
            get { return mServerData.GetDataPlayer; }
        }

        public DataItemInfo GetDataItem
        {
            get { return mServerData.GetDataItem; }
        }

        public DataChapterInfo GetDataChapter
        {
            get { return mServerData.GetDataChapter; }
        }

        public DataShopInfo GetDataShop
        {
            get { return mServerData.GetDataShop; }
        }

        public DataDailyQuestInfo GetDataDailyQuest
        {
            get { return mServerData.GetDataDailyQuest; }
        }

        public DataCheckInInfo GetDataCheckIn
        {
            get { return mServerData.GetDataCheckIn; }
        }

        public DataDungeonMapInfo GetDataDungeonMap
        {
            get { return mServerData.GetDataDungeonMap; }
        }

        public DataSpecialLevelInfo GetDataSpecialLevel
        {
            get { return mServerData.GetDataSpecialLevel; }
        }

        public DataAchievementInfo GetDataAchievement
        {
            get { return mServerData.GetDataAchievement; }
        }

        public DataFunctionInfo GetDataFunctionInfo
        {
            get { return mServerData.GetDataFunctionInfo; }
        }

        public DataMailInfo GetDataMail
        {
            get { return mServerData.GetDataMailInfo; }
        }

        public DataSevenDayQuestInfo GetDataSevenDayQuest
        {
            get { return mServerData.GetDataSevenDayQuest; }
        }

        public DataGuideInfo GetDataGuide
        {
            get { return mServerData.GetDataGuideInfo; }
        }

        public DataMiscInfo GetDataMisc
        {
            get { return mServerData.GetDataMiscInfo; }
        }

        public DataMallInfo GetDataMall
        {
            get { return mServerData.GetDataMallInfo; }
        }

        public DataIllusInfo GetDataIllus
        {
            get { return mServerData.GetDataIllus; }
        }

        public DataAdvertInfo GetDataAdvert
        {
            get { return mServerData.GetDataAdvert; }
        }

        public DataOrderInfo GetDataOrderInfo
        {
            get { return mServerData.GetDataOrderInfo; }
        }

        public DataEnergyInfo GetDataEnergy
        {
            get { return mServerData.GetDataEnergy; }
        }
    }
}
