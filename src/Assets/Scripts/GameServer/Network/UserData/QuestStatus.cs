namespace Assets.Scripts.GameServer.Network.UserData
{
    /// <summary>
    /// Status of a quest (DailyQuestInfo.status), as the daily task screen reads it.
    /// </summary>
    public enum QuestStatus
    {
        /// <summary>
        /// 进行中
        /// </summary>
        QS_STARTED = 0,

        /// <summary>
        /// 已完成，可领取
        /// </summary>
        QS_COMPLETED = 1,

        /// <summary>
        /// 已领取
        /// </summary>
        QS_REWARDED = 2,
    }
}
