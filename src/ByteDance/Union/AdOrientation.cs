namespace ByteDance.Union
{
    /// <summary>
    /// 广告方向
    /// </summary>
    public enum AdOrientation
    {
        /// <summary>
        /// 竖屏
        /// </summary>
        Vertical = 0,

        /// <summary>
        /// 横屏
        /// </summary>
        Horizontal = 1,
    }
}
