namespace ByteDance.Union
{
    /// <summary>
    /// Banner广告交互回调
    /// </summary>
    public interface IBannerAdInteractionListener
    {
        /// <summary>
        /// 广告被点击
        /// </summary>
        /// <param name="adType">1开屏 3 插屏 4 banner</param>
        void OnAdClicked(int adType);

        /// <summary>
        /// 广告曝光
        /// </summary>
        /// <param name="adType">1开屏 3 插屏 4 banner</param>
        void OnAdShow(int adType);
    }
}
