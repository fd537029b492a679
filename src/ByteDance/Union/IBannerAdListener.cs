namespace ByteDance.Union
{
    /// <summary>
    /// Banner ad load callbacks: OnError on failure, OnBannerAdLoad on success.
    /// </summary>
    public interface IBannerAdListener
    {
        /// <summary>
        /// 请求错误的回调
        /// </summary>
        void OnError(int code, string message);

        /// <summary>
        /// 广告请求成功的回调
        /// </summary>
        void OnBannerAdLoad(BannerAd ad);
    }
}
