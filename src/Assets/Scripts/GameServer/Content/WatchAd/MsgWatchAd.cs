/*
 * Declares the ad view request and reply data and messages. The reply data is read-only: one
 * constructor copies a WatchAdResponse and marks success, and the other keeps only an error name
 * and marks failure. ErrorCode is empty whenever IsSuccess is true.
 */
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.Base;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.WatchAd
{
    #region C2S
    /// <summary>
    /// Carries the fields that Command_C2S_WatchAd copies into WatchAdRequest, where isDone goes
    /// out as done.
    /// </summary>
    public class Data_C2S_WatchAd : IData
    {
        public int adType;//广告类型
        public bool isDone;//是否看完了
        public int questId;//任务ID
        public int questSlotId; //任务槽ID
        public int energyId;//体力Id
        public int itemId;//物品ID
    }

    public class Message_C2S_WatchAd : MessageBase
    {
        public override int ID { get { return (int)Assets.Scripts.GameServer.MessageRegister.EnumMessageID.C2S_WatchAd; } }
        public override bool IsC2S { get { return true; } }
        public override bool IsNotify { get { return false; } }

        public Message_C2S_WatchAd(Data_C2S_WatchAd sourceData = null)
        {
            SetData(sourceData);
        }
    }
    #endregion

    #region S2C

    /// <summary>
    /// Holds no energy ID: the request sends energyId, but the reply data keeps no such field.
    /// </summary>
    public class Data_S2C_WatchAd : IData
    {
        private string mErrorCode = string.Empty;
        public string ErrorCode { get { return mErrorCode; } }
        /// <summary>
        /// These fields are set only by the constructors, so a Data_S2C_WatchAd never changes after
        /// it is built.
        /// </summary>
        int mAdType, mAdWatchCount, mAdCooldown, mLevelAdWatchCount, mSignAdWatchcount;//广告类型,广告已看次数,广告CD时间,等级购买广告已看次数,签到购买广告已看次数
        int mQuestId, mQuestSlotId, mItemId;//任务Id,任务槽ID,物品Id
        bool isDone, mIsSuccess;//是否看完广告,处理是否成功

        /// <summary>
        /// Renames as it copies: mainAdWatchCount is returned by GetAdWatchCount and mainAdCooldown
        /// by GetAdCooldown, while the other fields map by like names.
        /// </summary>
        public Data_S2C_WatchAd(WatchAdResponse response)
        {
            mAdType = response.adType;
            mAdWatchCount = response.mainAdWatchCount;
            mAdCooldown = response.mainAdCooldown;
            mLevelAdWatchCount = response.levelAdWatchCount;
            mSignAdWatchcount = response.signAdWatchCount;
            mQuestId = response.questId;
            mQuestSlotId = response.questSlotId;
            mItemId = response.itemId;
            isDone = response.done;
            mIsSuccess = true;
            mErrorCode = string.Empty;
        }
        /// <summary>
        /// Leaves every numeric field at 0 and GetDone false, so on failure the getters say nothing
        /// about the ad or quest; only ErrorCode and IsSuccess carry meaning.
        /// </summary>
        public Data_S2C_WatchAd(string error)
        {
            mIsSuccess = false;
            mErrorCode = error;
        }

        /// <summary>
        /// 是否看完了
        /// </summary>
        public bool GetDone { get { return isDone; } }

        /// <summary>
        /// 广告类型
        /// </summary>
        public int GetAdType { get { return mAdType; } }
        /// <summary>
        /// 广告已看次数
        /// </summary>
        public int GetAdWatchCount { get { return mAdWatchCount; } }
        /// <summary>
        /// 广告CD剩余时间
        /// </summary>
        public int GetAdCooldown { get { return mAdCooldown; } }
        /// <summary>
        /// 等级购买广告已看次数
        /// </summary>
        public int GetLevelAdWatchCount { get { return mLevelAdWatchCount; } }
        /// <summary>
        /// 签到购买广告已看次数
        /// </summary>
        public int GetSignAdWatchcount { get { return mSignAdWatchcount; } }

        /// <summary>
        /// 任务ID（广告解锁或完成任务类型）
        /// </summary>
        public int GetQuestId { get { return mQuestId; } }
        /// <summary>
        /// 任务槽ID
        /// </summary>
        public int GetQuestSlotId { get { return mQuestSlotId; } }
        /// <summary>
        /// 物品ID
        /// </summary>
        public int GetItemId { get { return mItemId; } }
        /// <summary>
        /// 是否处理成功
        /// </summary>
        public bool IsSuccess { get { return mIsSuccess; } }
    }

    /// <summary>
    /// Takes any object; the as in Command_S2C_WatchAd yields null when the data is not
    /// Data_S2C_WatchAd.
    /// </summary>
    public class Message_S2C_WatchAd : MessageBase
    {
        public override int ID { get { return (int)Assets.Scripts.GameServer.MessageRegister.EnumMessageID.S2C_WatchAd; } }
        public override bool IsC2S { get { return false; } }
        public override bool IsNotify { get { return false; } }

        public Message_S2C_WatchAd(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
    #endregion
}
