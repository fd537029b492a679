/*
 * Declares the unlock request and reply data and messages; the reply data is read-only and is
 * built either from a server response or from an error name.
 */
using Assets.Scripts.GameServer.Interface;
using Assets.Scripts.GameServer.Base;
using LorroVo.Network.Proto;

namespace Assets.Scripts.GameServer.Content.UpgradeSlotUnlock
{
    #region C2S
    public class Data_C2S_UpgradeSlotUnlock : IData
    {
        public int chapterId;
        public int upgradeId;
    }

    public class Message_C2S_UpgradeSlotUnlock : MessageBase
    {
        public override int ID { get { return (int)Assets.Scripts.GameServer.MessageRegister.EnumMessageID.C2S_UpgradeSlotUnlock; } }
        public override bool IsC2S { get { return true; } }
        public override bool IsNotify { get { return false; } }

        public Message_C2S_UpgradeSlotUnlock(Data_C2S_UpgradeSlotUnlock sourceData = null)
        {
            SetData(sourceData);
        }
    }
    #endregion
    #region S2C
    /// <summary>
    /// An empty ErrorCode marks success: the response constructor sets it empty and copies
    /// chapterId and counterId, while the string constructor stores the error and leaves both IDs
    /// at 0.
    /// </summary>
    public class Data_S2C_UpgradeSlotUnlock : IData
    {
        private string mErrorCode = string.Empty;
        public string ErrorCode { get { return mErrorCode; } }
        private int mChapterId, mUpgradeId;
        public int ChapterId { get { return mChapterId; } }
        public int UpgradeId { get { return mUpgradeId; } }

        public Data_S2C_UpgradeSlotUnlock(GameLevelCounterUnlockResponse response)
        {
            mChapterId = response.chapterId;
            mUpgradeId = response.counterId;
            mErrorCode = string.Empty;
        }
        /// <summary>
        /// Command_C2S_UpgradeSlotUnlock passes the enum name from errorCode.ToString(), which is
        /// never an empty string, so a failure from there can't read as success.
        /// </summary>
        public Data_S2C_UpgradeSlotUnlock(string error)
        {
            mErrorCode = error;
        }
    }

    public class Message_S2C_UpgradeSlotUnlock : MessageBase
    {
        public override int ID { get { return (int)Assets.Scripts.GameServer.MessageRegister.EnumMessageID.S2C_UpgradeSlotUnlock; } }
        public override bool IsC2S { get { return false; } }
        public override bool IsNotify { get { return false; } }

        /// <summary>
        /// Takes any object; the as in Command_S2C_UpgradeSlotUnlock yields null when the data is
        /// of another type.
        /// </summary>
        public Message_S2C_UpgradeSlotUnlock(object sourceData = null)
        {
            SetData(sourceData);
        }
    }
    #endregion
}
