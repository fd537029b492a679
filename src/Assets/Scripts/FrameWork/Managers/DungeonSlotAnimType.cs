namespace Assets.Scripts.FrameWork.Managers
{
    /// <summary>
    /// 副本地图slot状态实体动画常量
    /// </summary>
    public enum DungeonSlotAnimType
    {
        //状态为 Unbulid的time，idle
        //状态为Unlock的play，idle
        //1,2,3星的play，将状态变为idle
        //状态为 State_Finished的play
        //状态为building的play
        //如果索引与 m_currentState一致 play "current"

        //状态为 State_Unbulid = 0 play idle
        /// <summary>
        /// 未建造
        /// </summary>
        Unbuild = 0,
        //状态为 State_Unlock = 1 play ,idle
        //刚刚解锁
        /// <summary>
        /// 已解锁
        /// </summary>
        Unlock = 1,
        //状态为 State_1Star = 2 play idle
        /// <summary>
        /// 1星
        /// </summary>
        To1Star = 2,
        //状态为 State_2Star = 3 play idle
        /// <summary>
        /// 2星
        /// </summary>
        To2Star = 3,
        //状态为 State_3Star = 4 play idle
        /// <summary>
        /// 3星
        /// </summary>
        To3Star = 4,
        //状态为 State_Finished = 5 play idle
        /// <summary>
        /// 完成
        /// </summary>
        Finished = 5,
        //状态为 State_Building =6 play idle
        //刚刚解锁几秒的building
        /// <summary>
        /// 建造中
        /// </summary>
        Building = 6,
        //状态为 m_currentState play idle
        /// <summary>
        /// 最新解锁
        /// </summary>
        Current = 7,
    }
}
