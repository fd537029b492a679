/*
 * Keeps two branches of server data, filled from the game-init response and refreshed from log
 * entries. DataAchievementInfo maps achievement ids to ClientAchievementInfo snapshots, replaces a
 * snapshot on each change and passes it on to the user-data layer. DataAdvertInfo copies the ad
 * counters at init and, on updates, only the map-ad id and cooldown, which it pushes to
 * MapAdManager.
 */
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using Assets.Scripts.FrameWork.Managers;
using System;
using System.Collections.Generic;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Network.UserData
{
    /// <summary>
    /// 成就数据
    /// </summary>
    public class ClientAchievementInfo
    {
        /// <summary>
        /// A snapshot of the proto fields taken at construction; a null info leaves all three at 0.
        /// </summary>
        private int mTid;
        private int mProgress;
        private int mStatus;
        public ClientAchievementInfo(LorroVo.Network.Proto.AchievementInfo info)
        {
            if (info != null)
            {
                mTid = info.tid;
                mProgress = info.progress;
                mStatus = info.status;
            }
        }
        /// <summary>
        /// id
        /// </summary>
        public int AchievementId { get { return this.mTid; } }

        /// <summary>
        /// 进度
        /// </summary>
        public int Progress { get { return this.mProgress; } }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get { return this.mStatus; } }

    }
    public class DataAchievementInfo : IDataBranch
    {
        /// <summary>
        /// Keyed by achievement tid, so it holds at most one snapshot per id.
        /// </summary>
        private Dictionary<int, ClientAchievementInfo> mAchievementInfos = new Dictionary<int, ClientAchievementInfo>();

        public void Init(Data_S2C_GameInit data)
        {
            mAchievementInfos.Clear();

            // Add throws if the init data repeats a tid.
            foreach (var info in data.ResponseData.achievementData )
            {
               ClientAchievementInfo temInfo = new ClientAchievementInfo(info);
                mAchievementInfos.Add(info.tid, temInfo);
            }
           
        }

        /// <summary>
        /// 数据变更，
        /// </summary>
        public void UpdateData(LogEntry entry)
        {
            // Other log types are ignored here; ServerDataManager routes only
            // LT_AchievementChanged to this branch.
            if (entry.Type == LogType.LT_AchievementChanged)
            {
                AchievementChangedLog log = entry.AchievementChanged;


                // The log fields are copied into a fresh AchievementInfo so that the snapshot is
                // built by the same constructor as at init.
                AchievementInfo info = new AchievementInfo();
                info.tid = log.tid;
                info.progress = log.progress;
                info.status = log.status;
                ClientAchievementInfo temInfo = new ClientAchievementInfo(info);
                // An existing tid is replaced by the new snapshot, and an unseen tid is added.
                if (mAchievementInfos.ContainsKey(info.tid))
                {
                    mAchievementInfos[info.tid] = temInfo;
                }
                else
                {
                    mAchievementInfos.Add(info.tid, temInfo);
                }

                // Listeners receive the new snapshot after the dictionary already holds it.
                GameDataManager.Instance.ExUserData.achieve.DoAchieveDataChange(temInfo);
            }
        }


        /// <summary>
        /// 获取当前成就系统的数据集合
        /// </summary>
        public Dictionary<int, ClientAchievementInfo> GetAchievementInfo()
        {
            // Returns the live dictionary, not a copy, so changes made by callers change this
            // branch.
            return mAchievementInfos;
        }


        public void Dispose()
        {
            mAchievementInfos.Clear();
            // After Dispose the dictionary is null and Init would throw, so a disposed branch is
            // not reused; ServerDataManager builds fresh branches instead.
            mAchievementInfos = null;
        }
    }
    /// <summary>
    /// 广告数据管理
    /// </summary>
    public class DataAdvertInfo : IDataBranch
    {
        private int mCurAdNumber;          //当前已观看次数
        private int mCoolDownTime;         //冷却时间
        private int mLevelAdNumber;         //局内广告观看次数
        private int mSignAdNumber;          //签到广告次数
        private int mResetTime;             //下个刷新时间
        private int mapAdId;                // 地图广告Id
        private int mapAdCooldown;          // 地图广告冷却
        
        public void Init(Data_S2C_GameInit data)
        {
            // All fields come from adData, and the map-ad values are also pushed straight to
            // MapAdManager.
            LorroVo.Network.Proto.AdData temData = data.ResponseData.adData;
            mCurAdNumber = temData.mainAdWatchCount;
            mCoolDownTime = temData.mainAdCooldown;
            mLevelAdNumber = temData.levelAdWatchCount;
            mResetTime = temData.nextUpdateTime;
            mSignAdNumber = temData.signAdWatchCount;

            mapAdId = temData.mapAdId;
            mapAdCooldown = temData.mapAdCooldown;

            MapAdManager.Instance.DoUpdateMapAd(mapAdId, mapAdCooldown);
        }

        public void UpdateData(LogEntry entry)
        {
            // The entry is read as a map-ad change with no type check; that is the only log type
            // routed here. Only the map-ad fields change, and the watch counts, cooldown and reset
            // time keep their init values.
            mapAdId = entry.MapAdChanged.mapAdId;
            mapAdCooldown = entry.MapAdChanged.mapAdCooldown;
            // The user-data layer is notified before MapAdManager.
            GameDataManager.Instance.ExUserData.advert.DoMapAdChange(mapAdId, mapAdCooldown);
            MapAdManager.Instance.DoUpdateMapAd(mapAdId, mapAdCooldown);
        }

        /// <summary>
        /// 获取当前已观看次数
        /// </summary>
        public int GetCurAdNumber()
        {
            return mCurAdNumber;
        }

        /// <summary>
        /// 获取冷却时间
        /// </summary>
        public int GetCoolDownTime()
        {
            return mCoolDownTime;
        }

        /// <summary>
        /// 获取局内广告已观看次数
        /// </summary>

        public int GetLevelAdNumber()
        {
            return mLevelAdNumber;
        }

        /// <summary>
        /// 获取下个重置时间
        /// </summary>
        public int GetResetTime()
        {
            return mResetTime;
        }

        /// <summary>
        /// 签到广告次数
        /// </summary>
        public int GetSignAdNumber()
        {
            return mSignAdNumber;
        }

        public int GetMapAdId()
        {
            return mapAdId;
        }

        public int GetMapAdCooldown()
        {
            return mapAdCooldown;
        }

        public void Dispose()
        {
            // Only these four counters are reset; the sign-ad count and the map-ad fields keep
            // their values.
            mCurAdNumber = 0;
            mCoolDownTime = 0;
            mLevelAdNumber = 0;
            mResetTime = 0;
        }
    }
}
