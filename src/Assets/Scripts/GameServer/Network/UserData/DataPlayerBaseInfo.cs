/*
 * Holds the player's account, UID, nickname, level, experience, HP-recovery start time, current
 * chapter and unlimited-stamina time. Init fills these once from the game-init response and passes
 * the stamina time to InfenergyManager. UpdateData then patches them from server log entries and
 * dispatches EventMgr events for level and HP-timer changes. Only assigning currentShop through
 * its property plays chapter music; Init and the chapter-changed log write the field directly.
 */
using System;
using Assets.Scripts.Event;
using Assets.Scripts.GameServer.Content.GameInit;
using Assets.Scripts.GameServer.Network.UserData.Interfaces;
using LorroVo.Network.Proto;

using Assets.Scripts.FrameWork.Managers;

// 玩家基础信息数据分支
namespace Assets.Scripts.GameServer.Network.UserData
{
    // 玩家的基础数据
    public class DataPlayerBaseInfo : IDataBranch
    {
        private string mAccount = null;			// 账户，是接入账户不是游戏本身的账户，用来于TapTap这样的接入身份匹配，登录时会作为Key检查玩家数据是否存在
        private long mUid = 0;					// UID，游戏内部的ID，数据库里面用，玩家使用的一般都是NickName
        private string mName = null;				// 玩家昵称
        private int mLevel = 0;						// 等级
        private int mExp = 0;							// 经验值
        private int mHpChangeTime = 0;				// 开始回复HP的时间点
        private int mCurrentShop = 0;                //玩家进度
        private int minfinityHPTime;                  //无限体力
        /// <summary>
        /// UpdateData sets this to true on a level gain; nothing in this class sets it back to
        /// false.
        /// </summary>
        public bool isLevUp;
        public int currentShopOutPut;

        // 玩家账户
        public string account { get { return mAccount; } }

        // 玩家UID
        public long uid { get { return mUid; } }

        // 玩家昵称
        public string name { get { return mName; } }

        // 玩家等级
        public int level { get { return mLevel; } }

        // 玩家经验值
        public int exp { get { return mExp; } }

        // 玩家进度
        public int currentShop
        {
            get { return mCurrentShop; }
            // The field is stored before ChangeAudio runs, so the music lookup uses the new
            // chapter id.
            set { mCurrentShop = value; ChangeAudio(); }
        }
        //无限体力时间
        public int InfinityHPTime
        {
            get { return minfinityHPTime; }
            set { minfinityHPTime = value; }
        }


        // 玩家恢复HP时间点
        public int hpChangeTime { get { return mHpChangeTime; } }

        // 游戏初始化活动数据
        public void Init(Data_S2C_GameInit data)
        {
            PlayerBaseInfo info = data.ResponseData.baseInfo;

            mAccount = info.account;
            mUid = info.uid;
            mName = info.name;
            mLevel = info.level;
            mExp = info.exp;
            mHpChangeTime = info.updateHPTime;
            mCurrentShop = info.chapterId;
            minfinityHPTime = info.infinityHPTime;

            // The stored time goes to InfenergyManager here, just as the unlimited-stamina log
            // does below.
            InfenergyManager.Instance.DoInfenergy(minfinityHPTime);
        }

        // 更新数据
        public void UpdateData(LogEntry entry)
        {
            // Log types other than the four handled here leave this branch unchanged.
            if (entry.Type == LogType.LT_ExpChanged)
            {
                ExpChangedLog data = entry.ExpChanged;
                mExp = data.exp;
                // The comparison runs before mLevel is overwritten. For example, going from 3 to 4
                // fires LevUp and then Level_achieved with "4", while 4 to 4 fires neither.
                if (mLevel < data.level)
                {
                    isLevUp = true;
                    EventMgr.Instance.DispatchEvent(new CoreEvent<int>(EnumEventType.LevUp, 0));
                    EventMgr.Instance.DispatchEvent(new CoreEvent<string>(EnumEventType.Level_achieved,data.level.ToString()));
                }
                // The level is assigned whether it rose or not, and ET_DUNGEONMAPRES_UPDATE is
                // sent on every experience change.
                mLevel = data.level;
                UnityEngine.Debug.Log("更新lev：" + mLevel + "Exp:" + mExp);
                EventMgr.Instance.DispatchEvent(new CoreEvent<int>(EnumEventType.ET_DUNGEONMAPRES_UPDATE, mLevel));
            }
            else if (entry.Type == LogType.LT_UpdateHPTimeChanged)
            {
                UpdateHPTimeChangedLog data = entry.UpdateHPTimeChanged;
                mHpChangeTime = data.updateHPTime;
                EventMgr.Instance.DispatchEvent(new CoreEvent<LogType>(EnumEventType.ServerDataChange, LogType.LT_UpdateHPTimeChanged));
            }
            else if (entry.Type == LogType.LT_ChapterChanged)
            {
                ChapterChangedLog data = entry.ChapterChanged;
                // Writing the field directly skips the currentShop setter, so a server chapter
                // change plays no music.
                mCurrentShop = data.tid;
            }
            else if (entry.Type == LogType.LT_InfinityHPTimeChanged)
            {
                //【无限体力更新】
                InfinityHPTimeChangedLog data = entry.InfinityHPTimeChanged;
                minfinityHPTime = data.infinityHPTime;
                InfenergyManager.Instance.DoInfenergy(minfinityHPTime);
            }
        }

        public void Dispose()
        {
            // Numeric fields keep their values.
            mAccount = null;
            mName = null;
        }

        private void ChangeAudio()
        {
            // The chapter table is keyed by the chapter id as a string. An id missing from it
            // sends no music event.
            if (Class_chapter.Data.ContainsKey(mCurrentShop.ToString()))
            {
                string _bgmPath = Class_chapter.Data[mCurrentShop.ToString()].BackgroundMusic;
                EventMgr.Instance.DispatchEvent(new CoreEvent<string>(EnumEventType.Audio_PlayBGM, _bgmPath));
            }
        }
    }
}
