namespace Assets.Scripts.FrameWork.Managers
{
    /// <summary>
    /// Unlock is 0, which is also the default value of an unset field of this type.
    /// </summary>
    public enum DungeonSliderAnimType
    {
        /// <summary>
        /// 解锁动画
        /// </summary>
        Unlock = 0,
        /// <summary>
        /// 通关动画
        /// </summary>
        Finished = 1,
    }
}
