namespace ByteDance.Union
{
    /// <summary>
    /// 开屏广告加载回调
    /// </summary>
    public interface ISplashAdListener
    {
        /// <summary>
        /// 请求错误的回调
        /// </summary>
        void OnError(int code, string message);

        /// <summary>
        /// 广告请求成功的回调
        /// </summary>
        void OnSplashAdLoad(SplashAd ad);
    }
}
