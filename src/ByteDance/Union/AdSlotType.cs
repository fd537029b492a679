namespace ByteDance.Union
{
    /// <summary>
    /// 广告类型
    /// </summary>
    public enum AdSlotType
    {
        /// <summary>
        /// Banner广告，仅Android
        /// </summary>
        Banner = 0,

        /// <summary>
        /// 互动广告，插屏2.0广告类型（原插全屏）
        /// </summary>
        InteractionAd = 1,

        /// <summary>
        /// 开屏广告
        /// </summary>
        Splash = 2,

        /// <summary>
        /// 缓存开屏广告
        /// </summary>
        CachedSplash = 3,

        /// <summary>
        /// 原生信息流广告，大图、小图（包括组图），不包含视频
        /// </summary>
        Feed = 4,

        /// <summary>
        /// 激励视频广告
        /// </summary>
        RewardVideo = 5,

        /// <summary>
        /// 插全屏视频类型
        /// </summary>
        FullScreenVideo = 6,

        /// <summary>
        /// Draw视频广告
        /// </summary>
        DrawFeed = 7,
    }
}
