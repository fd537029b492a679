namespace ByteDance.Union
{
    /// <summary>
    /// 开屏广告交互回调
    /// </summary>
    public interface ISplashAdInteractionListener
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

        /// <summary>
        /// 跳过开屏广告
        /// </summary>
        void OnAdSkip();

        /// <summary>
        /// 开屏广告倒计时结束的事件
        /// </summary>
        void OnAdTimeOver();
    }
}
