/*
 * Result of the end-of-level request, built from a GameLevelEndResponse. It exposes the response's
 * stat and result blocks to listeners.
 */
namespace Assets.Scripts.GameServer.Content.CompletelPanel
{
    using global::System.Collections.Generic;
    using Assets.Scripts.GameServer.Interface;
    using Assets.Scripts.FrameWork.Managers;
    using LorroVo.Network.Proto;
    using Assets.Scripts.GameStart;

    public class Data_S2C_CompletelPanel : IData
    {

        private string mLevelString;
        private int mLevelId;
        private List<ItemInfo> mUseItems;
        private GameLevelStatInfo mLevelStatInfo;
        private GameLevelResultInfo mLevelResultInfo;

        /// <summary>
        /// The response's levelId and taskId go back into mLevelString and mLevelId, mirroring the
        /// request mapping. Assignment shares the list rather than copying it, so mUseItems is the
        /// response's own usedItems list.
        /// </summary>
        public Data_S2C_CompletelPanel(GameLevelEndResponse response)
        {
            this.mLevelString = response.levelId;
            this.mLevelId = response.taskId;
            this.mUseItems = response.usedItems;
            this.mLevelStatInfo = response.stat;
            this.mLevelResultInfo = response.result;
        }
        public GameLevelStatInfo LevelStatInfo { get { return mLevelStatInfo; } }
        public GameLevelResultInfo LevelResultInfo { get { return mLevelResultInfo; } }
    }
}
