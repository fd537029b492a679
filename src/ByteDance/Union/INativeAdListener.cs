namespace ByteDance.Union
{
    using UnityEngine;
    /// <summary>
    /// 原生信息流广告加载回调
    /// </summary>
    public interface INativeAdListener
    {
        /// <summary>
        /// 请求错误的回调
        /// </summary>
        void OnError(int code, string message);

        /// <summary>
        /// 广告请求成功的回调
        /// </summary>
        void OnNativeAdLoad(AndroidJavaObject list, NativeAd ad);
    }
}
