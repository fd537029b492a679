/*
 * Carries a phase unlock reply. On success it holds the chapter, phase and gift IDs from the
 * response; on failure, the error code's name. The phase ID from the response is stored as mTageId
 * and read through TageId. The ID fields are public, so they can be read directly as well as
 * through the properties.
 */
using Assets.Scripts.GameServer.Interface;
using LorroVo.Network.Proto;
using UnityEngine;

namespace Assets.Scripts.GameServer.Content.GameLevelPhaseUnlock
{
    public class Data_S2C_GameLevelPhaseUnlock : IData
    {
        public int mChapterId;                          //章节ID
        public int mTageId;                   //故事ID
        public int mGiftId;                 //奖励ID
        private string mErrorCode = string.Empty;

        /// <summary>
        /// Success path: ErrorCode stays string.Empty.
        /// </summary>
        public Data_S2C_GameLevelPhaseUnlock(GameLevelPhaseUnlockResponse response)
        {
            mGiftId = response.giftId;
            mChapterId = response.chapterId;
            mTageId = response.phaseId;
            mErrorCode = string.Empty;
        }
        /// <summary>
        /// Error path: the chapter, phase and gift IDs keep their default of 0, so on this path
        /// they hold no reply values.
        /// </summary>
        public Data_S2C_GameLevelPhaseUnlock(string error)
        {
            mErrorCode = error;
        }

        public string ErrorCode { get { return mErrorCode; } }

        public int ChapterId { get { return mChapterId; } }

        public int GiftId { get { return mGiftId; } }

        public int TageId { get { return mTageId; } }
    }
}
