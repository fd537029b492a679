/*
 * Keeps the client's copy of each shop (scene) as sent by the server: its level, owned buildings,
 * skin list, profit info and per-shop order lists. DataShopInfo fills its dictionaries from the
 * game-init response. It then keeps them current from server log entries for level, building and
 * whole-shop changes, and from a local call after a building purchase. ClientShopInfo wraps one
 * shop and sums the bonus values of its buildings, looked up in the scene-object table by
 * statistic type. GetShopInfoByID recomputes those sums each time it hands a shop out, and the
 * purchase checks parse the current scene name as the shop id.
 */
using System.Collections.Generic;
using UnityEngine;
using LorroVo.Network.Proto;
using System;
using Assets.Scripts.GameServer.Content.GameInit;
using UDCore.UD.Unity;
using Assets.Scripts.Scene2DObjData;
using Assets.Scripts.FrameWork.Managers;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;

namespace Assets.Scripts.GameServer.Network.UserData
{
    /// <summary>
    /// Read-only snapshot of a SevenDayQuestInfo; a null argument leaves id, progress and status at
    /// 0.
    /// </summary>
    public class ClientSevenDayQuestInfo
    {
        private int mTid;
        private int mProgress;
        private int mStatus;

        public ClientSevenDayQuestInfo(SevenDayQuestInfo info)
        {
            if (info != null)
            {
                mTid = info.tid;
                mProgress = info.progress;
                mStatus = info.status;
            }
        }

        public int SevenDayQuestId
        {
            get { return mTid; }
        }
        public int Progress
        {
            get { return mProgress; }
        }
        public int Status
        {
            get { return mStatus; }
        }
    }

    public class DataShopInfo : IDataBranch
    {
        /// <summary> key:场景（shop）ID value：对应id数据 </summary>
        private Dictionary<int, ClientShopInfo> mShopInfos = new Dictionary<int, ClientShopInfo>();

        /// <summary> 当前选择改造的家具，用于判断改造相关操作 </summary>
        public int choisedChangeSkinObjID;

        /// <summary> 是否一定 建造成功（应该是只有新手引导用） </summary>
        public bool UnconditionalSuccess = false;

        /// <summary>
        /// 订单状态 
        /// </summary>
        public Dictionary<int, List<OrderInfo>> orderInfoDic = new Dictionary<int, List<OrderInfo>>();

        #region 接口实现
        /// <summary>
        /// Builds one ClientShopInfo per server shop entry, keyed by its tid; Dictionary.Add throws
        /// if the same tid arrives twice.
        /// </summary>
        public void Init(Data_S2C_GameInit data)
        {
            List<ShopInfo> infos = data.ResponseData.shopData;
            for (int i = 0; i < infos.Count; ++i)
            {
                ClientShopInfo clientInfo = new ClientShopInfo(infos[i]);
                mShopInfos.Add(clientInfo.Tid, clientInfo);

                string s = "BuildingNum:";
                foreach (KeyValuePair<int, BuildingInfo> kv in clientInfo.BuildingInfos)
                {
                    s += kv.Key;
                    s += ",";
                }

                #region 按摊位存储订单信息
                // The server's order list is stored by reference under the shop tid, replacing any
                // list already held for that tid.
                if (orderInfoDic.ContainsKey(infos[i].tid))
                {
                    orderInfoDic[infos[i].tid] = infos[i].orderList;
                }
                else
                {
                    orderInfoDic.Add(infos[i].tid, infos[i].orderList);
                }
                #endregion
            }
        }
        /// <summary>
        /// A shop id that was never loaded yields 0 rather than an error.
        /// </summary>
        public int GetLevByID(int tId)
        {
            ClientShopInfo info;
            if (mShopInfos.TryGetValue(tId, out info))
                return info.Lev;
            return 0;
        }
        public Dictionary<int, ClientShopInfo> GetShopInfos()
        {
            return mShopInfos;
        }
        /// <summary>
        /// Counts only owned buildings whose scene-object entry has ObjType 1; for example, owned
        /// ids of types 1, 2 and 1 give 2, and an unknown shop gives 0.
        /// </summary>
        public int GetBuildingNumByID(int tId)
        {
            ClientShopInfo info;
            if (mShopInfos.TryGetValue(tId, out info))
            {
                int buyCount = 0;
                foreach (KeyValuePair<int, BuildingInfo> kv in info.BuildingInfos)
                {
                    if (Class_scene_objs_1.Data[kv.Key].ObjType == 1)
                    {
                        buyCount++;
                    }
                }
                return buyCount;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Recomputes the bonus sums before returning, so they include buildings added by
        /// AddBuildingBySceneID or UpdateData since the last lookup; returns null for an unknown
        /// id.
        /// </summary>
        public ClientShopInfo GetShopInfoByID(int tId)
        {
            ClientShopInfo info;
            if (mShopInfos.TryGetValue(tId, out info))
            {
                //刷新加力值
                info.ReFreshAddPower();

                return info;
            }
            return null;
        }
        /// <summary>
        /// true表示本场景建筑全解锁，不用购买
        /// </summary>
        public bool CheckLeftBuildNoBuy()
        {
            // The current scene name must parse as an integer shop id, otherwise int.Parse throws
            // FormatException.
            ClientShopInfo info = GetShopInfoByID(int.Parse(GameDataManager.Instance.currentSceneName));
            ObjAnalysisDataScene2D obj = GameDataManager.Instance.GetAnalysisDataForSceneName(GameDataManager.Instance.currentSceneName);
            if (obj == null)
            {
                return true;
            }
            List<Scene2DObjDataBuild> scene2DObjDataBuilds = new List<Scene2DObjDataBuild>();
            scene2DObjDataBuilds.Clear();
            // Gathers build objects from buildObjs entries 1 through 3 regardless of the current
            // scene level. The loop below returns true as soon as one of them is missing from the
            // shop's buildings, and false only when every one is owned; a scene without analysis
            // data returns true.
            for (int i = 1; i <= 3; i++)
            {
                foreach (var temp in obj.buildObjs[i])
                {
                    scene2DObjDataBuilds.Add(temp);
                }
            }
            foreach (Scene2DObjDataBuild temp in scene2DObjDataBuilds)
            {
                if (!info.BuildingInfos.ContainsKey(temp.id))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Reports whether at least one unowned building of the unlocked levels can be paid for
        /// with the current vouchers.
        /// </summary>
        public bool CheckCanBuyBuild()
        {
            //判断是否可以无条件成功
            if (UnconditionalSuccess)
            {
                UnconditionalSuccess = false;
                return true;
            }
            ClientShopInfo info = GetShopInfoByID(int.Parse(GameDataManager.Instance.currentSceneName));
            ObjAnalysisDataScene2D obj = GameDataManager.Instance.GetAnalysisDataForSceneName(GameDataManager.Instance.currentSceneName);
            if (obj == null)
            {
                return false;
            }
            List<Scene2DObjDataBuild> scene2DObjDataBuilds = new List<Scene2DObjDataBuild>();
            scene2DObjDataBuilds.Clear();
            // Only levels 1 through currentSceneLev are gathered; at level 2, buildObjs[1] and
            // buildObjs[2] are checked.
            for (int i = 1; i <= GameDataManager.Instance.currentSceneLev; i++)
            {
                foreach (var temp in obj.buildObjs[i])
                {
                    scene2DObjDataBuilds.Add(temp);
                }
            }
            foreach (Scene2DObjDataBuild temp in scene2DObjDataBuilds)
            {
                // One affordable building is enough: with 50 vouchers, an unowned building costing
                // 40 gives true even if the others cost 80.
                if ((!info.BuildingInfos.ContainsKey(temp.id)) && GameDataManager.Instance.GetDataItem.GetVoucherNum() >= temp.payNum)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 买了一个建筑自己缓存补全
        /// </summary>
        /// <param name="sceneID"></param>
        /// <param name="BuildingID"></param>
        public void AddBuildingBySceneID(int sceneID, int BuildingID)
        {
            // Unknown scene ids are ignored; the stored BuildingInfo carries only its tid, and Add
            // throws if that building is already present. Bonus sums pick it up on the next
            // GetShopInfoByID.
            if (mShopInfos.ContainsKey(sceneID))
            {
                BuildingInfo _buildInfo = new BuildingInfo();
                _buildInfo.tid = BuildingID;
                mShopInfos[sceneID].BuildingInfos.Add(_buildInfo.tid, _buildInfo);
            }
        }

        /// <summary>
        /// Handles three log types; any other entry type leaves the data unchanged.
        /// </summary>
        public void UpdateData(LogEntry entry)
        {
            if (entry.Type == LorroVo.Network.Proto.LogType.LT_ShopLevelChanged)
            {
                ShopLevelChangedLog msg = entry.ShopLevelChanged;
                Debug.Log("场景等级变化：" + msg.tid + ":" + msg.level);
                // A level change for a shop that is not loaded is dropped.
                if (mShopInfos.ContainsKey(msg.tid))
                    mShopInfos[msg.tid].Lev = msg.level;
            }
            else if (entry.Type == LorroVo.Network.Proto.LogType.LT_ShopBuildingChanged)
            {
                ShopBuildingChangedLog msg = entry.ShopBuildingChanged;
                Debug.Log("场景建筑物变化：" + msg.tid + ":" + msg.buildingInfo.tid);
                if (mShopInfos.ContainsKey(msg.tid))
                {
                    BuildingInfo info = new BuildingInfo();
                    info = msg.buildingInfo;
                    // Inserts or overwrites by building tid, keeping the message's BuildingInfo
                    // object itself.
                    if (mShopInfos[msg.tid].BuildingInfos.ContainsKey(info.tid))
                        mShopInfos[msg.tid].BuildingInfos[info.tid] = info;
                    else
                        mShopInfos[msg.tid].BuildingInfos.Add(info.tid, info);
                }
            }
            else if (entry.Type == LorroVo.Network.Proto.LogType.LT_ShopChanged)
            {
                ShopChangedLog msg = entry.ShopChanged;
                // Replaces the whole shop with a freshly built ClientShopInfo, so its building
                // dictionary and bonus sums are rebuilt; orderInfoDic is not touched here.
                ClientShopInfo info = new ClientShopInfo(msg.shopInfo);
                if (mShopInfos.ContainsKey(info.Tid))
                    mShopInfos[info.Tid] = info;
                else
                    mShopInfos.Add(info.Tid, info);
            }
        }
        /// <summary>
        /// After this call mShopInfos is null, so the instance must not be used again without a new
        /// object.
        /// </summary>
        public void Dispose()
        {
            mShopInfos.Clear();
            mShopInfos = null;
        }

        #endregion
    }

    /// <summary>
    /// One shop's state; the three add_ fields hold StatisticPara sums of its buildings grouped by
    /// StatisticType.
    /// </summary>
    public class ClientShopInfo
    {
        private int mTid;
        public int Lev;
        public float add_businessTime;
        public float add_waiteTime;
        public float add_batter;
        private ProfitInfo mProfitInfo;
        public Dictionary<int, BuildingInfo> BuildingInfos;
        /// <summary> 改造皮肤的数据 </summary>
        public List<int> skinList;

        public ClientShopInfo(ShopInfo _shopInfo)
        {
            // The server ShopInfo must be non-null, since its fields are read directly.
            Init(_shopInfo.tid, _shopInfo.level, _shopInfo.profitInfo, _shopInfo.buildings, _shopInfo.skinList);
        }

        private void Init(int _tid, int _level, ProfitInfo _profitInfo, List<BuildingInfo> _buildingInfos, List<int> _skinList)
        {
            skinList = new List<int>();
            // skinList ends up sharing the list object from the server message.
            skinList = _skinList;
            mTid = _tid;
            Lev = _level;
            mProfitInfo = _profitInfo;
            BuildingInfos = new Dictionary<int, BuildingInfo>();
            foreach (BuildingInfo info in _buildingInfos)
            {
                BuildingInfos.Add(info.tid, info);
                // Type 1 adds to business time, 2 to wait time and 3 to batter; other types add
                // nothing. Two type-1 buildings with parameters 5 and 3 give add_businessTime 8.
                switch (Class_scene_objs_1.Data[info.tid].StatisticType)
                {
                    case 1:
                        add_businessTime += Class_scene_objs_1.Data[info.tid].StatisticPara;
                        break;
                    case 2:
                        add_waiteTime += Class_scene_objs_1.Data[info.tid].StatisticPara;
                        break;
                    case 3:
                        add_batter += Class_scene_objs_1.Data[info.tid].StatisticPara;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 是否有皮肤改造
        /// </summary>
        public bool isHaveSkin(int _objId)
        {
            // Linear scan of the skin ids; returns true on the first match.
            foreach (int i in skinList)
            {
                if (i == _objId)
                    return true;
            }
            return false;
        }

        /// <summary> EndEdit After 刷新加力值 </summary>
        public void ReFreshAddPower()
        {
            // Resets the sums before adding, so repeated calls do not accumulate.
            add_businessTime = 0;
            add_waiteTime = 0;
            add_batter = 0;

            foreach (KeyValuePair<int, BuildingInfo> info in BuildingInfos)
            {
                switch (Class_scene_objs_1.Data[info.Key].StatisticType)
                {
                    case 1:
                        add_businessTime += Class_scene_objs_1.Data[info.Key].StatisticPara;
                        break;
                    case 2:
                        add_waiteTime += Class_scene_objs_1.Data[info.Key].StatisticPara;
                        break;
                    case 3:
                        add_batter += Class_scene_objs_1.Data[info.Key].StatisticPara;
                        break;
                    default:
                        break;
                }
            }
        }

        public int Tid
        {
            get { return mTid; }
        }

        public ProfitInfo ProfitInfo
        {
            get
            {
                return mProfitInfo;
            }

            set
            {
                mProfitInfo = value;
            }
        }
    }
}
