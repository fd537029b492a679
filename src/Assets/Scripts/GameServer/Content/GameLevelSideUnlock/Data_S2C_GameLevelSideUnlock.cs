/*
 * Carries a side unlock reply. On success it holds the chapter ID and the response's sideId,
 * stored as mSiderId; on failure, the error code's name. Both ID fields are public, and the
 * properties return the same values.
 */
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;
using UnityEngine;

namespace Assets.Scripts.GameServer.Content.GameLevelSideUnlock
{
    public class Data_S2C_GameLevelSideUnlock : IData
    {
        public int mChapterId;                          //章节ID
        public int mSiderId;                   //小故事
        private string mErrorCode = string.Empty;

        /// <summary>
        /// Success path: ErrorCode stays string.Empty.
        /// </summary>
        public Data_S2C_GameLevelSideUnlock(GameLevelSideUnlockResponse response)
        {
            mChapterId = response.chapterId;
            mSiderId = response.sideId;
            mErrorCode = string.Empty;
        }

        /// <summary>
        /// Error path: both IDs stay at their default of 0, and only ErrorCode is set.
        /// </summary>
        public Data_S2C_GameLevelSideUnlock(string error)
        {
            mErrorCode = error;
        }

        public string ErrorCode { get { return mErrorCode; } }

        public int ChapterId { get { return mChapterId; } }

        public int SiderId { get { return mSiderId; } }
    }
}
